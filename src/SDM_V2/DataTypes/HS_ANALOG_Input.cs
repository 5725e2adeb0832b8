using System.Collections.Generic;

namespace Valralio.SDM_V2.DataTypes
{
    /// <summary>
    /// A high speed analogue input for combustion analysis. The raw form (length_in_bytes) is 12
    /// bytes: input number, data source, data function, cylinder, then crank offset, multiplier,
    /// divisor and offset as 16-bit values low byte first.
    /// </summary>
    public class HS_ANALOG_Input
    {
        public enum HS_DATA_SOURCE
        {
            hs_ai_data_src_unused = 0,
            hs_ai_data_src_pressure = 1,
            hs_ai_data_src_voltage = 2,
        }

        public enum HS_DATA_FUNCTION
        {
            none = 0,
            combustion = 1,
            knock = 2,
        }

        private static Dictionary<string, string> property_tips = new Dictionary<string, string>();

        public int input_number;
        public HS_DATA_SOURCE data_source = HS_DATA_SOURCE.hs_ai_data_src_unused;
        public HS_DATA_FUNCTION data_function = HS_DATA_FUNCTION.combustion;
        public byte cylinder;
        public short crank_offset;
        public short multiplier = 1;
        public short divisor = 1;
        public short offset;
        /// <summary>
        /// Set by the compile from the ADC time setting.
        /// </summary>
        public decimal mV_per_bit;
        public int adc_bit_multiplier = 4;
        public bool CHANGED = false;

        public int length_in_bytes
        {
            get { return 12; }
        }

        public void Get_Item_In_Raw_Format(ref byte[] raw)
        {
            raw[0] = (byte)input_number;
            raw[1] = (byte)data_source;
            raw[2] = (byte)data_function;
            raw[3] = cylinder;
            short[] words = { crank_offset, multiplier, divisor, offset };
            for (int i = 0; i < words.Length; i++)
            {
                raw[4 + 2 * i] = (byte)(words[i] & 0xFF);
                raw[5 + 2 * i] = (byte)((ushort)words[i] >> 8);
            }
        }

        public static void Add_Property_Tip(string property, string tip)
        {
            property_tips[property] = tip;
        }
    }
}
