namespace Valralio.SDM_V2.DataTypes
{
    /// <summary>
    /// One row of the performance log list (Engine_LogV2). A 20-byte entry is laid out like an
    /// engine log item: a 10-byte value record (event code in the high 16 bits, value in the low
    /// 16 bits) and a 10-byte timestamp record. Event 0 is a reset.
    /// </summary>
    public class Performance_Log_Review_Item
    {
        ushort event_code = 0;
        ushort event_value = 0;
        string event_time = "";

        public string Event
        {
            get { return Reset ? "Reset" : "Event " + event_code.ToString(); }
        }

        public int Value
        {
            get { return event_value; }
        }

        public string Time
        {
            get { return event_time; }
        }

        public bool Reset
        {
            get { return event_code == 0; }
        }

        /// <summary>
        /// The row for one 20-byte entry; null when neither copy of its value record is valid
        /// (the record status bytes are not 0xAA), as in an unwritten entry.
        /// </summary>
        public static Performance_Log_Review_Item Create_Review_Item(byte[] chunk)
        {
            int pos;
            if (chunk[4] == 0xAA)
                pos = 0;
            else if (chunk[9] == 0xAA)
                pos = 5;
            else
                return null;

            uint value = (uint)(chunk[pos] | chunk[pos + 1] << 8 | chunk[pos + 2] << 16 | chunk[pos + 3] << 24);
            int tpos = chunk[14] == 0xAA ? 10 : 15;
            uint tstamp = (uint)(chunk[tpos] | chunk[tpos + 1] << 8 | chunk[tpos + 2] << 16 | chunk[tpos + 3] << 24);

            Performance_Log_Review_Item item = new Performance_Log_Review_Item();
            item.event_code = (ushort)(value >> 16);
            item.event_value = (ushort)value;
            item.event_time = LogFileV2.Decode_Valralio_Timestamp(tstamp).ToString();
            return item;
        }
    }
}
