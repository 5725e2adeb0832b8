/*
 * Turns a user bitfield channel to and from its raw record: the base channel bytes, a 14-byte
 * label, then one 2-byte source per bit, low byte first. Get_Bytes always packs 32 sources and
 * cuts a 16-bit field back to 16, while Set_from_Bytes fills unread sources with UNDEFINED_REF.
 * The usage check and the rematch look only at the field's active bits.
 */
using System.Collections.Generic;
using System.Text;

namespace Valralio.SDM_V2.DataTypes
{
    /// <summary>
    /// A channel whose bits are taken from other channels or flags, one source per bit. The raw
    /// form is the channel's 24 bytes, a 14-byte label and a 2-byte source per bit: 16 bits give
    /// 70 bytes, a 32-bit field 102 (Decode_User_Bitfields reads 70 when bit 1 of byte 0, the
    /// 32-bit mark, is clear).
    /// </summary>
    public class USER_Bitfield : DataChannel
    {
        private static Dictionary<string, string> property_tips = new Dictionary<string, string>();
        private const int LABEL_BYTES = 14;

        protected Valralio_Config_V2 parent_config;

        public ushort[] bit_sources = new ushort[32];

        public USER_Bitfield(Valralio_Config_V2 _config)
        {
            parent_config = _config;
            for (int i = 0; i < bit_sources.Length; i++)
                bit_sources[i] = UNDEFINED_REF;
        }

        public string Used_In
        {
            get { return usage_report; }
        }

        private int Bit_Count()
        {
            return is_32bit ? 32 : 16;
        }

        public override int Size_Bytes()
        {
            // Room for all 32 sources (24 + 14 + 64 = 102 bytes); Get_Bytes trims a 16-bit field
            // to 70 afterwards.
            return CHANNEL_BYTES + LABEL_BYTES + 2 * 32;
        }

        public override byte[] Get_Bytes()
        {
            byte[] raw = new byte[Size_Bytes()];
            base.Get_Bytes().CopyTo(raw, 0);
            byte[] txt = Encoding.ASCII.GetBytes(label);
            // A label longer than 14 characters is cut off; a shorter one leaves zero bytes after
            // it.
            for (int i = 0; i < LABEL_BYTES && i < txt.Length; i++)
                raw[CHANNEL_BYTES + i] = txt[i];
            for (int i = 0; i < 32; i++)
            {
                // Low byte first, so a source of 0x0203 is written as 03 then 02.
                raw[CHANNEL_BYTES + LABEL_BYTES + 2 * i] = (byte)(bit_sources[i] & 0xFF);
                raw[CHANNEL_BYTES + LABEL_BYTES + 2 * i + 1] = (byte)(bit_sources[i] >> 8);
            }
            // A 16-bit field ends after its 16 sources
            if (!is_32bit)
                System.Array.Resize(ref raw, CHANNEL_BYTES + LABEL_BYTES + 2 * 16);
            return raw;
        }

        public override int Set_from_Bytes(byte[] raw)
        {
            base.Set_from_Bytes(raw);
            // The label's zero padding becomes spaces, which Trim then removes.
            label = Encoding.ASCII.GetString(raw, CHANNEL_BYTES, LABEL_BYTES).Replace('\0', ' ').Trim();
            for (int i = 0; i < 32; i++)
            {
                int pos = CHANNEL_BYTES + LABEL_BYTES + 2 * i;
                // Bits past Bit_Count, or past the end of raw, become UNDEFINED_REF, so a 16-bit
                // record leaves bits 16 to 31 undefined.
                bit_sources[i] = (i < Bit_Count() && pos + 1 < raw.Length) ? (ushort)(raw[pos] | raw[pos + 1] << 8) : UNDEFINED_REF;
            }
            // Bytes used from raw: 24 + 14 + 2 × 16 = 70 for a 16-bit field.
            return CHANNEL_BYTES + LABEL_BYTES + 2 * Bit_Count();
        }

        public string Check_if_channel_is_used(int ch)
        {
            // Returns the label with a trailing comma for a usage list, or null when no active bit
            // uses ch.
            for (int i = 0; i < Bit_Count(); i++)
            {
                if (bit_sources[i] == ch)
                    return Label + ",";
            }
            return null;
        }

        public void Rematch_Settings()
        {
            for (int i = 0; i < Bit_Count(); i++)
                bit_sources[i] = Valralio_Config_V2.Rematch_Source_Ref(parent_config, bit_sources[i]);
        }

        /// <summary>
        /// Uses new because it hides the base class's static method of the same name.
        /// </summary>
        public new static void Add_Property_Tip(string property, string tip)
        {
            property_tips[property] = tip;
        }
    }
}
