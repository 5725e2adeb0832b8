/*
 * An LED output: its number and whether a dual function is available.
 */
using System;

namespace Valralio.DataTypes_v1
{
    [Serializable]
    public class LED_RGB : Data_Item
    {
        public int led_number;
        public bool dual_function_available;
    }
}
