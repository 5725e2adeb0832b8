using System;

namespace Valralio.DataTypes_v1
{
    /// <summary>
    /// A value received on a CAN bus. internal_units 49 marks a flag bit of the bit-field channel
    /// before it (Compile_Configuration).
    /// </summary>
    [Serializable]
    public class CAN_Data_Item : Data_Item
    {
        public int units;
        public int multiplier = 1;
        public int divisor = 1;
        /// <summary>The bit of the bit-field channel a flag item (internal_units 49) stands for.</summary>
        public int maskhex;
        public int INSTANCE { get; set; }
    }
}
