/*
 * An analog input, adding its input number, connector, pin, pull-up availability and input range
 * to Data_Item.
 */
using System;

namespace Valralio.DataTypes_v1
{
    [Serializable]
    public class ANALOG_Input : Data_Item
    {
        public int input_number;
        public string connector = "";
        public int pin;
        public int pull_up_available;
        public int input_range;
    }
}
