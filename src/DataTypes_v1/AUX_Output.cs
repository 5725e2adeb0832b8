/*
 * An output adding its number, pin and high-side flag to Data_Item.
 */
using System;

namespace Valralio.DataTypes_v1
{
    [Serializable]
    public class AUX_Output : Data_Item
    {
        public int output_number;
        public int pin;
        public bool is_high_side;
    }
}
