/*
 * Holds one high speed analog input's position, ADC scaling and data-source settings, and shows
 * them as text through read-only properties.
 */
using System;

namespace Valralio.DataTypes_v1
{
    /// <summary>
    /// A high speed analog input (PCA). Compile_Configuration sets its ADC scaling from the
    /// Adj_Comp_Mode setting; the input itself is not logged.
    /// </summary>
    [Serializable]
    public class HS_ANALOG_Input : Data_Item
    {
        public int INPUT_NO;
        public string connector;
        public int pin;

        public decimal mV_per_bit;
        public int adc_bit_multiplier = 4;

        public byte data_source;
        public byte data_function;
        public byte cylinder;
        public ushort crankoffset;
        public int multiplier = 1;
        public int divisor = 1;
        public short offset;

        public string DATA_SOURCE { get { return data_source.ToString(); } }
        public string FUNCTION { get { return data_function.ToString(); } }
        public string CYLINDER { get { return cylinder.ToString(); } }
        public string ANGLE_OFFSET { get { return crankoffset.ToString(); } }
        /// <summary>
        /// Joins the scaling as multiplier/divisor+offset, so a negative offset shows both signs:
        /// 2, 3 and -5 give "2/3+-5".
        /// </summary>
        public string FACTORS { get { return multiplier + "/" + divisor + "+" + offset; } }

        /// <summary>
        /// Sets only where the input sits; the scaling keeps its defaults: multiplier and divisor
        /// 1, ADC bit multiplier 4, offset zero.
        /// </summary>
        public HS_ANALOG_Input(int input_no, string _connector, int _pin)
        {
            INPUT_NO = input_no;
            connector = _connector;
            pin = _pin;
        }
    }
}
