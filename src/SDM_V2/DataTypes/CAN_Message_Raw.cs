using System;

namespace Valralio.SDM_V2.DataTypes
{
    /// <summary>
    /// One CAN frame as received or sent: running index, identifier, length, the eight data bytes,
    /// the bytes of the previous frame with the same identifier (for change marking) and the
    /// timestamp.
    /// </summary>
    public class CAN_Message_Raw
    {
        public uint index;
        public uint id;
        public bool extended_id;
        public byte dlc;
        public byte[] bytes = new byte[8];
        public byte[] prev_bytes = new byte[8];
        public ulong timestamp;
    }
}
