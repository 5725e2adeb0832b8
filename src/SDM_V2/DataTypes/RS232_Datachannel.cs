using System.Collections.Generic;

namespace Valralio.SDM_V2.DataTypes
{
    /// <summary>
    /// A channel decoded from received serial (RS232 or LIN) frames: the frame's identifier
    /// bytes, its interval, start byte, length, byte order and scaling, with optional flag layers.
    /// Raw form: the DataChannel form followed by 16 bytes: 0-3 identifier, 4-5 interval ms,
    /// 6 start byte, 7 length, 8 bit0 little endian, bit1 signed, 9-10 multiplier, 11-12 divisor,
    /// 13-14 offset, 15 flag count (16-bit values little-endian).
    /// </summary>
    public class RS232_Datachannel : DataChannel
    {
        public const int RS232_BYTES = CHANNEL_BYTES + 16;

        private static Dictionary<string, string> property_tips = new Dictionary<string, string>();

        public byte[] identifier_data = new byte[4];
        public ushort tx_interval = 100;
        public byte start_byte = 0;
        public byte length = 2;
        public bool little_endian = false;
        public bool signed = false;
        public short multiplier = 1;
        public short divisor = 1;
        public short offset = 0;

        public List<DATA_FlagChannel> FLAGS = new List<DATA_FlagChannel>();

        public RS232_Datachannel()
        {
            label = "NEW ITEM";
            source = "RS232";
        }

        public override int Size_Bytes()
        {
            return RS232_BYTES;
        }

        public override byte[] Get_Bytes()
        {
            byte[] raw = base.Get_Bytes();
            int x = CHANNEL_BYTES;
            System.Array.Copy(identifier_data, 0, raw, x, 4);
            TwoBytesFromUShort(tx_interval, out raw[x + 5], out raw[x + 4]);
            raw[x + 6] = start_byte;
            raw[x + 7] = length;
            raw[x + 8] = (byte)((little_endian ? 1 : 0) | (signed ? 2 : 0));
            TwoBytesFromShort(multiplier, out raw[x + 10], out raw[x + 9]);
            TwoBytesFromShort(divisor, out raw[x + 12], out raw[x + 11]);
            TwoBytesFromShort(offset, out raw[x + 14], out raw[x + 13]);
            raw[x + 15] = (byte)FLAGS.Count;
            return raw;
        }

        public override int Set_from_Bytes(byte[] raw)
        {
            base.Set_from_Bytes(raw);
            int x = CHANNEL_BYTES;
            System.Array.Copy(raw, x, identifier_data, 0, 4);
            tx_interval = (ushort)(raw[x + 4] | raw[x + 5] << 8);
            start_byte = raw[x + 6];
            length = raw[x + 7];
            little_endian = (raw[x + 8] & 1) != 0;
            signed = (raw[x + 8] & 2) != 0;
            multiplier = (short)(raw[x + 9] | raw[x + 10] << 8);
            divisor = (short)(raw[x + 11] | raw[x + 12] << 8);
            offset = (short)(raw[x + 13] | raw[x + 14] << 8);
            return RS232_BYTES;
        }

        /// <summary>
        /// Takes over a V1 serial channel: label, function and units.
        /// </summary>
        public void Clone_from_V1_Cfg(Valralio.DataTypes_v1.RS232_Data_Item v1)
        {
            label = v1.label;
            function = (byte)v1.function;
            internal_units = (byte)v1.internal_units;
            display_units = (byte)v1.display_units;
            CHANGED = true;
        }

        public static new void Add_Property_Tip(string property, string tip)
        {
            property_tips[property] = tip;
        }
    }
}
