using System;

namespace Valralio.DataTypes_v1
{
    /// <summary>
    /// A value received on a serial (RS232 or LIN) bus.
    /// </summary>
    [Serializable]
    public class RS232_Data_Item : Data_Item
    {
        public int units;
    }
}
