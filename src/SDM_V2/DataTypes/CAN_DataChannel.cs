/*
 * Describes one received CAN channel: where its value lies in a frame, how it is scaled, and its
 * flag layers. The channel is built for a CAN_Protocol, or with null when read from a file. Grid
 * edits go through the DisplayName properties, which set CHANGED. Get_Bytes and Set_from_Bytes add
 * the 24-byte CAN block after the base channel bytes, and Clone copies a channel by round-tripping
 * through that form. Evaluate_Difference compares by position, so it only makes sense after the
 * protocol has sorted rx_list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Valralio.Domain;

namespace Valralio.SDM_V2.DataTypes
{
    /// <summary>
    /// A channel decoded from received CAN frames: identifier (and compound id), start byte,
    /// length, byte order, sign, mask, scaling (value * multiplier / divisor + offset), default
    /// value and timeout, with optional flag layers. Its raw form is the DataChannel form followed
    /// by 24 bytes: 0-3 id, 4 start byte, 5 length, 6 bit0 little endian, bit1 signed, bit2
    /// compound id mode, 7 sign mode, 8 compound id, 9-10 mask, 11-12 multiplier, 13-14 divisor,
    /// 15-16 offset, 17 channel type, 18-19 default value, 20 timeout, 21 device, 22 flag count,
    /// 23 bit0 read only, bit1 details hidden (16-bit values little-endian).
    /// </summary>
    public class CAN_DataChannel : DataChannel
    {
        public enum CHANNEL_TYPE { NORMAL, OBD };

        /// <summary>
        /// Raw size for this channel type; Size_Bytes returns it, and Get_Bytes writes up to offset
        /// CHANNEL_BYTES + 23, so the base array must be at least this long.
        /// </summary>
        public const int CAN_BYTES = CHANNEL_BYTES + 24;

        private static Dictionary<string, string> property_tips = new Dictionary<string, string>();

        public uint id = 0;
        public byte start_byte = 0;
        /// <summary>
        /// Two bytes by default, so is_32bit stays false; lengths above 2 switch to 32-bit.
        /// </summary>
        public byte length = 2;
        public bool little_endian = false;
        public bool signed = false;
        public byte sign_mode = 0;
        public byte compound_id_mode = 0;
        public byte compound_id = 0;
        public ushort maskhex = 0xFFFF;
        public short multiplier = 1;
        public short divisor = 1;
        public short offset = 0;
        public CHANNEL_TYPE channel_type = CHANNEL_TYPE.NORMAL;
        public short default_value = 0;
        public byte timeout_value = 0;
        public int can_device_source = 0;
        public byte CAN_Item_ReadOnly = 0;
        public byte CAN_Item_Details_Hidden = 0;
        /// <summary>
        /// Taken from the parent protocol's port; it stays CAN1 when the channel has no protocol.
        /// </summary>
        public DTYPE dtype = DTYPE.CAN1;

        public List<DATA_FlagChannel> FLAGS = new List<DATA_FlagChannel>();

        /// <summary>
        /// Marks a channel read from a file as chosen for import.
        /// </summary>
        public bool Import = true;

        private CAN_Protocol parent_protocol;
        private Valralio_Config_V2 parent_config;

        /// <summary>
        /// A null protocol is allowed, as in Import_Channels_from_File; then neither parent is set
        /// and Evaluate_Difference returns at once.
        /// </summary>
        public CAN_DataChannel(CAN_Protocol _protocol)
        {
            label = "NEW ITEM";
            Set_Parent_Protocol(_protocol);
            if (_protocol != null) Set_Parent_Config(_protocol.parent_config);
        }

        /// <summary>
        /// Only the protocol and dtype are set here; parent_config keeps its old value unless
        /// Set_Parent_Config is also called. Only port 2 gives CAN2, so port 3, for example, gives
        /// CAN1.
        /// </summary>
        public void Set_Parent_Protocol(CAN_Protocol _protocol)
        {
            parent_protocol = _protocol;
            if (_protocol != null)
                dtype = _protocol.hardware.CAN_Port == 2 ? DTYPE.CAN2 : DTYPE.CAN1;
        }

        public void Set_Parent_Config(Valralio_Config_V2 _config)
        {
            parent_config = _config;
        }

        /// <summary>
        /// DIFFERENT is set when the compared configuration's bus on the same port has no channel
        /// equal to this one (label and raw form) at the same position.
        /// </summary>
        public void Evaluate_Difference()
        {
            DIFFERENT = false;
            if (parent_protocol == null || parent_config == null || parent_config.compare_config == null)
                return;
            // Channels are paired by list position, not by id. The fourth channel here is checked
            // against the fourth channel of the other bus on the same port, so both lists must be
            // in the same sorted order.
            int idx = parent_protocol.rx_list.IndexOf(this);
            CAN_Protocol other = parent_config.compare_config.CAN_Buses.OfType<CAN_Protocol>().FirstOrDefault(p => p.hardware.CAN_Port == parent_protocol.hardware.CAN_Port);
            DIFFERENT = other == null || idx >= other.rx_list.Count || other.rx_list[idx].label != label || !other.rx_list[idx].Get_Bytes().SequenceEqual(Get_Bytes());
        }

        public override string Source
        {
            // With no protocol this gives just "CAN".
            get { return "CAN" + (parent_protocol != null ? parent_protocol.hardware.CAN_Port.ToString() : ""); }
        }

        [DisplayName("Item Name")]
        public string Item_Name
        {
            get { return Label; }
            set { Label = value; }
        }

        [DisplayName("CAN ID")]
        public string CAN_ID
        {
            get { return id.ToString("X"); }
            // Parses the text as hex, so "1A0" gives 416. Text that is not hex throws, and the id
            // is left unchanged.
            set { id = Convert.ToUInt32(value, 16); CHANGED = true; }
        }

        [DisplayName("Start Byte")]
        public byte Start_Byte
        {
            get { return start_byte; }
            set { start_byte = value; CHANGED = true; }
        }

        [DisplayName("Byte Length")]
        public byte Byte_Length
        {
            get { return length; }
            // Keeps is_32bit on the same rule as Sort_Rx_List: length 4 gives true, length 2 gives
            // false.
            set { length = value; is_32bit = value > 2; CHANGED = true; }
        }

        [DisplayName("Little Endian")]
        public bool Little_Endian
        {
            get { return little_endian; }
            set { little_endian = value; CHANGED = true; }
        }

        [DisplayName("Conversion Multiplier")]
        public short Conversion_Multiplier
        {
            get { return multiplier; }
            set { multiplier = value; CHANGED = true; }
        }

        [DisplayName("Conversion Divisor")]
        public short Conversion_Divisor
        {
            get { return divisor; }
            // Zero is ignored and the old divisor stays, because the scaled value is divided by
            // it.
            set { if (value != 0) { divisor = value; CHANGED = true; } }
        }

        [DisplayName("Conversion Offset")]
        public short Conversion_Offset
        {
            get { return offset; }
            set { offset = value; CHANGED = true; }
        }

        [DisplayName("Default Value")]
        public short Default_Value
        {
            get { return default_value; }
            set { default_value = value; CHANGED = true; }
        }

        [DisplayName("Timeout (sec)")]
        public byte Timeout
        {
            get { return timeout_value; }
            set { timeout_value = value; CHANGED = true; }
        }

        [DisplayName("Add Flag Mask Layer")]
        public string Flag_Layers
        {
            // An empty cell when there are no layers, so the grid shows nothing rather than "0".
            get { return FLAGS.Count > 0 ? FLAGS.Count.ToString() : ""; }
        }

        public void Add_Flag(DATA_FlagChannel flag)
        {
            FLAGS.Add(flag);
            CHANGED = true;
        }

        /// <summary>
        /// Orders the flag layers by mask, so the last one is the model for the next.
        /// </summary>
        public void Sort_Flags()
        {
            // Ascending by maskhex, so layers with masks 0x0001, 0x0004 and 0x0002 end up ordered
            // 1, 2, 4.
            FLAGS.Sort((a, b) => a.maskhex.CompareTo(b.maskhex));
        }

        /// <summary>
        /// Copies every setting of another channel (not its flags or parents).
        /// </summary>
        public void Clone(CAN_DataChannel src)
        {
            // Copies every field in the raw form, including the base channel bytes. Byte 22, the
            // flag count, is not read back, so FLAGS keeps its own contents.
            Set_from_Bytes(src.Get_Bytes());
            label = src.label;
            function = src.function;
            function2 = src.function2;
        }

        public override int Size_Bytes()
        {
            return CAN_BYTES;
        }

        public override byte[] Get_Bytes()
        {
            byte[] raw = base.Get_Bytes();
            int x = CHANNEL_BYTES;
            raw[x + 0] = (byte)(id & 0xFF);
            raw[x + 1] = (byte)((id >> 8) & 0xFF);
            raw[x + 2] = (byte)((id >> 16) & 0xFF);
            raw[x + 3] = (byte)((id >> 24) & 0xFF);
            raw[x + 4] = start_byte;
            raw[x + 5] = length;
            // compound_id_mode is kept as a single bit, so any nonzero mode, such as 3, reads back
            // as 1.
            raw[x + 6] = (byte)((little_endian ? 1 : 0) | (signed ? 2 : 0) | (compound_id_mode != 0 ? 4 : 0));
            raw[x + 7] = sign_mode;
            raw[x + 8] = compound_id;
            // Set_from_Bytes reads x+9 as the low byte, so the helper's first out argument takes
            // the high byte; the same holds for each pair below.
            TwoBytesFromUShort(maskhex, out raw[x + 10], out raw[x + 9]);
            TwoBytesFromShort(multiplier, out raw[x + 12], out raw[x + 11]);
            TwoBytesFromShort(divisor, out raw[x + 14], out raw[x + 13]);
            TwoBytesFromShort(offset, out raw[x + 16], out raw[x + 15]);
            raw[x + 17] = (byte)channel_type;
            TwoBytesFromShort(default_value, out raw[x + 19], out raw[x + 18]);
            raw[x + 20] = timeout_value;
            raw[x + 21] = (byte)can_device_source;
            raw[x + 22] = (byte)FLAGS.Count;
            raw[x + 23] = (byte)((CAN_Item_ReadOnly != 0 ? 1 : 0) | (CAN_Item_Details_Hidden != 0 ? 2 : 0));
            return raw;
        }

        public override int Set_from_Bytes(byte[] raw)
        {
            base.Set_from_Bytes(raw);
            int x = CHANNEL_BYTES;
            // Rebuilds the 32-bit id from bytes 0 to 3, low byte first, matching the writes in
            // Get_Bytes.
            id = (uint)(raw[x] | raw[x + 1] << 8 | raw[x + 2] << 16 | raw[x + 3] << 24);
            start_byte = raw[x + 4];
            length = raw[x + 5];
            little_endian = (raw[x + 6] & 1) != 0;
            signed = (raw[x + 6] & 2) != 0;
            compound_id_mode = (byte)((raw[x + 6] & 4) != 0 ? 1 : 0);
            sign_mode = raw[x + 7];
            compound_id = raw[x + 8];
            maskhex = (ushort)(raw[x + 9] | raw[x + 10] << 8);
            // The cast to short restores the sign: bytes 0xFF 0xFF give -1.
            multiplier = (short)(raw[x + 11] | raw[x + 12] << 8);
            divisor = (short)(raw[x + 13] | raw[x + 14] << 8);
            offset = (short)(raw[x + 15] | raw[x + 16] << 8);
            channel_type = (CHANNEL_TYPE)raw[x + 17];
            default_value = (short)(raw[x + 18] | raw[x + 19] << 8);
            timeout_value = raw[x + 20];
            can_device_source = raw[x + 21];
            CAN_Item_ReadOnly = (byte)(raw[x + 23] & 1);
            CAN_Item_Details_Hidden = (byte)((raw[x + 23] >> 1) & 1);
            return CAN_BYTES;
        }

        /// <summary>
        /// Hides the base class method, so tips added through this class go into this class's own
        /// dictionary; adding the same property again replaces its tip.
        /// </summary>
        public static new void Add_Property_Tip(string property, string tip)
        {
            property_tips[property] = tip;
        }
    }
}
