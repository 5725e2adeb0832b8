using System.Collections.Generic;

namespace Valralio.SDM_V2.DataTypes
{
    /// <summary>
    /// One auxiliary output, switched by a data or flag channel. The raw form is 4 bytes: enabled,
    /// output number and the source reference (low byte first).
    /// </summary>
    public class AUX_Output
    {
        private static Dictionary<string, string> property_tips = new Dictionary<string, string>();

        protected Valralio_Config_V2 parent_config;

        public string connector = "";
        public int pin;
        public int output_number;
        public bool is_high_side;

        public string label = "";
        public byte enabled = 0;
        public ushort source_ref = DataChannel.UNDEFINED_REF;
        public bool CHANGED = false;

        public AUX_Output(Valralio_Config_V2 _config)
        {
            parent_config = _config;
        }

        public string Label
        {
            get { return label != "" ? label : "AUX" + output_number.ToString(); }
            set { label = value; CHANGED = true; }
        }

        public byte[] Get_Bytes()
        {
            byte[] raw = new byte[4];
            raw[0] = enabled;
            raw[1] = (byte)output_number;
            raw[2] = (byte)(source_ref & 0xFF);
            raw[3] = (byte)(source_ref >> 8);
            return raw;
        }

        /// <summary>
        /// The output's entry for a usage report, or null when it is not driven by ch.
        /// </summary>
        public string Check_if_channel_is_used(int ch)
        {
            if (enabled != 0 && source_ref == ch)
                return Label + ",";
            return null;
        }

        /// <summary>
        /// After a compile the channels are renumbered: the source follows its channel.
        /// </summary>
        public void Rematch_Setting()
        {
            source_ref = Valralio_Config_V2.Rematch_Source_Ref(parent_config, source_ref);
        }

        public void Clone_from_V1_Cfg(Valralio.DataTypes_v1.AUX2_Output v1)
        {
            enabled = v1.enabled;
            label = v1.label;
            CHANGED = true;
        }

        public static void Add_Property_Tip(string property, string tip)
        {
            property_tips[property] = tip;
        }
    }
}
