/*
 * An LED output holds its colour, its mode and up to two source references, and serialises them
 * into a fixed 9-byte record. Check_if_channel_is_used and Rematch_Settings let the config find
 * and remap the channels the LED reads. Clone_from_V1_Cfg carries over only the enabled state and
 * the label of a V1 LED; all other fields keep their present values.
 */
using System.Collections.Generic;

namespace Valralio.SDM_V2.DataTypes
{
    /// <summary>
    /// One LED (or FET) output, lit by a data or flag channel; a dual-function output has a second
    /// source. The raw form is 9 bytes: enabled, LED number, mode, primary and secondary colour,
    /// then the two source references (low byte first).
    /// </summary>
    public class LED_RGB
    {
        private static Dictionary<string, string> property_tips = new Dictionary<string, string>();

        protected Valralio_Config_V2 parent_config;

        public int led_number;
        public bool dual_function_available;

        public string label = "";
        public byte enabled = 0;
        public byte mode = 0;
        public byte primary_color = 0;
        public byte secondary_color = 0;
        public ushort source_ref = DataChannel.UNDEFINED_REF;
        public ushort source_ref2 = DataChannel.UNDEFINED_REF;
        public bool CHANGED = false;

        public LED_RGB(Valralio_Config_V2 _config)
        {
            parent_config = _config;
        }

        public string Label
        {
            // An unnamed output is called LED plus its number, e.g. LED4 for led_number 4. The
            // setter marks CHANGED even when the text is the same.
            get { return label != "" ? label : "LED" + led_number.ToString(); }
            set { label = value; CHANGED = true; }
        }

        public void Edit()
        {
            if (DataChannel.Edit_Properties(this, Label))
                CHANGED = true;
        }

        public byte[] Get_Bytes()
        {
            byte[] raw = new byte[9];
            raw[0] = enabled;
            raw[1] = (byte)led_number;
            raw[2] = mode;
            raw[3] = primary_color;
            raw[4] = secondary_color;
            // References are split low byte first, so a source_ref of 0x1003 gives raw[5] = 0x03
            // and raw[6] = 0x10.
            raw[5] = (byte)(source_ref & 0xFF);
            raw[6] = (byte)(source_ref >> 8);
            raw[7] = (byte)(source_ref2 & 0xFF);
            raw[8] = (byte)(source_ref2 >> 8);
            return raw;
        }

        public string Check_if_channel_is_used(int ch)
        {
            // A disabled LED uses nothing, and the second source counts only on a dual-function
            // output. The trailing comma lets callers join labels into a usage list, and null
            // means the channel is not used.
            if (enabled != 0 && (source_ref == ch || (dual_function_available && source_ref2 == ch)))
                return Label + ",";
            return null;
        }

        public void Rematch_Settings()
        {
            // Both references are rematched even when no dual function is available.
            source_ref = Valralio_Config_V2.Rematch_Source_Ref(parent_config, source_ref);
            source_ref2 = Valralio_Config_V2.Rematch_Source_Ref(parent_config, source_ref2);
        }

        public void Clone_from_V1_Cfg(Valralio.DataTypes_v1.LED_RGB v1)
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
