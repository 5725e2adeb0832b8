using System.Collections.Generic;

namespace Valralio.SDM_V2.DataTypes
{
    /// <summary>
    /// One data slot of a CAN TX message: either a fixed byte or a channel (by its source
    /// reference) masked, shifted and placed at a byte offset of the frame.
    /// </summary>
    public class CAN_TX_Value
    {
        private static Dictionary<string, string> property_tips = new Dictionary<string, string>();

        public bool is_fixed = true;
        public byte fixed_value = 0;
        public ushort parameter = 0;
        public ushort mask = 0xFFFF;
        public byte shift = 0;
        public byte offset = 0;
        public bool little_endian = false;

        public CAN_TX_Value(byte _offset)
        {
            offset = _offset;
        }

        public static void Add_Property_Tip(string property, string tip)
        {
            property_tips[property] = tip;
        }
    }
}
