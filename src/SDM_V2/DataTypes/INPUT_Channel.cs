namespace Valralio.SDM_V2.DataTypes
{
    /// <summary>
    /// What the analogue, digital and frequency inputs share: a data channel (off until the user
    /// enables it) on a connector pin, with a selectable pull-up. The raw form is the channel's 24
    /// bytes followed by the input number and the pull-up state; each input type adds its own
    /// options after them.
    /// </summary>
    public class INPUT_Channel : DataChannel
    {
        protected const int INPUT_BYTES = CHANNEL_BYTES + 2;

        protected Valralio_Config_V2 parent_config;
        private string label_prefix;

        public string connector = "";
        public int pin;
        public int input_number;
        /// <summary>
        /// 1 when a pull-up can be selected; pullup_states then names the states by index.
        /// </summary>
        public int pull_up_available;
        public string[] pullup_states = new string[0];
        public byte pullup_state = 0;

        protected INPUT_Channel(Valralio_Config_V2 _config, string _label_prefix)
        {
            parent_config = _config;
            label_prefix = _label_prefix;
            channel_enabled = 0;
        }

        /// <summary>
        /// An input the user has not named is called by its type and number, e.g. AN3.
        /// </summary>
        public override string Label
        {
            get { return label != "" ? label : label_prefix + input_number.ToString(); }
            set { base.Label = value; }
        }

        public override int Size_Bytes()
        {
            return INPUT_BYTES;
        }

        public override byte[] Get_Bytes()
        {
            byte[] raw = base.Get_Bytes();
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

        /// <summary>
        /// Takes the channel part of a V1 input; the hardware fields stay those of this device.
        /// </summary>
        public void Clone_from_V1_Cfg(Valralio.DataTypes_v1.Data_Item v1)
        {
            channel_enabled = v1.enabled;
            label = v1.label;
            function = v1.function;
            internal_units = v1.internal_units;
            display_units = v1.display_units;
            CHANGED = true;
        }
    }
}
