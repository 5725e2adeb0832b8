using System;
using System.Collections.Generic;
using System.ComponentModel;
using Valralio.Shared;

namespace Valralio.SDM_V2.DataTypes
{
    /// <summary>
    /// One data slot of a CAN TX message: either a fixed byte or a channel (by its source
    /// reference) masked, shifted and placed at a byte offset of the frame. A message's editor
    /// shows its slots as properties, laid out as the V1 message's slots.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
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

        /// <summary>
        /// The configuration whose channels the slot can send; set by its message.
        /// </summary>
        internal Valralio_Config_V2 parent_config;

        public CAN_TX_Value(byte _offset)
        {
            offset = _offset;
        }

        public bool Fixed
        {
            get { return is_fixed; }
            set { is_fixed = value; }
        }

        [DisplayName("Fixed Value [hex]")]
        public string Fixed_Value
        {
            get { return fixed_value.ToString("X2"); }
            set { fixed_value = Convert.ToByte(value, 16); }
        }

        /// <summary>
        /// The label of the channel sent; choosing one makes the slot a channel slot.
        /// </summary>
        [TypeConverter(typeof(Items_Converter))]
        public string Channel
        {
            get { return is_fixed ? "" : Valralio_Config_V2.Get_Channel_Source_and_Label(parent_config, parameter, false); }
            set
            {
                int r = DataChannel.Channel_Ref_by_Label(parent_config, value, true, false);
                if (r >= 0)
                {
                    parameter = (ushort)r;
                    is_fixed = false;
                }
            }
        }

        [Browsable(false)]
        public string Channel_items
        {
            get { return parent_config == null ? null : DataChannel.Channel_Labels(parent_config, true, false); }
        }

        [DisplayName("Mask [hex]")]
        public string Mask
        {
            get { return mask.ToString("X4"); }
            set { mask = Convert.ToUInt16(value, 16); }
        }

        public byte Shift
        {
            get { return shift; }
            set { shift = (byte)Math.Min((int)value, 31); }
        }

        [DisplayName("Offset [byte]")]
        public byte Offset
        {
            get { return offset; }
            set { offset = (byte)Math.Min((int)value, 7); }
        }

        [DisplayName("Little Endian")]
        public bool Little_Endian
        {
            get { return little_endian; }
            set { little_endian = value; }
        }

        public override string ToString()
        {
            return "Byte " + offset.ToString() + ": " + (is_fixed ? fixed_value.ToString("X2") : "[" + Channel + "]");
        }

        public static void Add_Property_Tip(string property, string tip)
        {
            property_tips[property] = tip;
        }
    }
}
