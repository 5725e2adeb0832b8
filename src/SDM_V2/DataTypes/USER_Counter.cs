/*
 * Stores a counter channel as the base DataChannel bytes, then a fixed-width label, the count and
 * reset source references and an edge byte, and reads the same layout back. Get_Bytes,
 * Set_from_Bytes and Size_Bytes must agree on these offsets. The two references also drive the
 * channel-usage check and are remapped through the parent configuration by Rematch_Settings.
 */
using System.Collections.Generic;
using System.Text;

namespace Valralio.SDM_V2.DataTypes
{
    /// <summary>
    /// A channel that counts the rising edges of a source channel or flag and is cleared by a reset
    /// source. The raw form is the channel's 24 bytes, a 14-byte label, the count source, the reset
    /// source (both low byte first) and the edge: 43 bytes.
    /// </summary>
    public class USER_Counter : DataChannel
    {
        private static Dictionary<string, string> property_tips = new Dictionary<string, string>();
        private const int LABEL_BYTES = 14;

        protected Valralio_Config_V2 parent_config;

        public ushort count_source = UNDEFINED_REF;
        public ushort reset_source = UNDEFINED_REF;
        public byte falling_edge = 0;

        public USER_Counter(Valralio_Config_V2 _config)
        {
            parent_config = _config;
        }

        public string Used_In
        {
            get { return usage_report; }
        }

        public override int Size_Bytes()
        {
            // The 5 bytes are the two 16-bit references plus the edge byte.
            return CHANNEL_BYTES + LABEL_BYTES + 5;
        }

        public override byte[] Get_Bytes()
        {
            // Sized for the whole record, so the base bytes land at the front and the counter
            // fields follow them; CopyTo throws if the base returns more bytes than this array
            // holds.
            byte[] raw = new byte[Size_Bytes()];
            base.Get_Bytes().CopyTo(raw, 0);
            byte[] txt = Encoding.ASCII.GetBytes(label);
            // Labels past 14 characters are cut; shorter ones leave zero padding, e.g. "RPM" fills
            // 3 bytes and the other 11 stay 0.
            for (int i = 0; i < LABEL_BYTES && i < txt.Length; i++)
                raw[CHANNEL_BYTES + i] = txt[i];
            int pos = CHANNEL_BYTES + LABEL_BYTES;
            raw[pos] = (byte)(count_source & 0xFF);
            raw[pos + 1] = (byte)(count_source >> 8);
            raw[pos + 2] = (byte)(reset_source & 0xFF);
            raw[pos + 3] = (byte)(reset_source >> 8);
            raw[pos + 4] = falling_edge;
            return raw;
        }

        public override int Set_from_Bytes(byte[] raw)
        {
            base.Set_from_Bytes(raw);
            // Zero padding is turned into spaces and trimmed, so "RPM" followed by 11 zeros reads
            // back as "RPM".
            label = Encoding.ASCII.GetString(raw, CHANNEL_BYTES, LABEL_BYTES).Replace('\0', ' ').Trim();
            int pos = CHANNEL_BYTES + LABEL_BYTES;
            // Low byte first: bytes 0x34, 0x12 give 0x1234.
            count_source = (ushort)(raw[pos] | raw[pos + 1] << 8);
            reset_source = (ushort)(raw[pos + 2] | raw[pos + 3] << 8);
            falling_edge = raw[pos + 4];
            // Returns the count of bytes this record takes, so the caller can step to the next
            // one.
            return Size_Bytes();
        }

        public string Check_if_channel_is_used(int ch)
        {
            // The trailing comma lets callers join several users into one list; null means neither
            // reference is this channel.
            if (count_source == ch || reset_source == ch)
                return Label + ",";
            return null;
        }

        public void Rematch_Settings()
        {
            count_source = Valralio_Config_V2.Rematch_Source_Ref(parent_config, count_source);
            reset_source = Valralio_Config_V2.Rematch_Source_Ref(parent_config, reset_source);
        }

        public new static void Add_Property_Tip(string property, string tip)
        {
            property_tips[property] = tip;
        }
    }
}
