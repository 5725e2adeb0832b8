using System.Collections.Generic;
using System.Text;

namespace Valralio.SDM_V2.DataTypes
{
    /// <summary>
    /// One configured entry of the engine log (items 11 on): what is kept (ENGINE_LOG_ITEM_TYPE) of
    /// which channel. The raw form is 17 bytes: the type, the source reference (low byte first) and
    /// a 14-byte label.
    /// </summary>
    public class ENGINE_LOG_Item : Byte_To_From
    {
        private static Dictionary<string, string> property_tips = new Dictionary<string, string>();
        private const int LABEL_BYTES = 14;

        /// <summary>
        /// What the device keeps of the channel (the order of the cleared values Engine_LogV2 writes).
        /// </summary>
        public enum ENGINE_LOG_ITEM_TYPE
        {
            min = 0,
            max = 1,
            total_time = 2,
            count = 3,
        }

        protected Valralio_Config_V2 parent_config;

        public ENGINE_LOG_ITEM_TYPE item_type = ENGINE_LOG_ITEM_TYPE.min;
        public ushort source_ref = DataChannel.UNDEFINED_REF;
        public string label = "";
        public bool CHANGED = false;

        public ENGINE_LOG_Item(Valralio_Config_V2 _config)
        {
            parent_config = _config;
        }

        public int Size_Bytes()
        {
            return 3 + LABEL_BYTES;
        }

        public byte[] Get_Bytes()
        {
            byte[] raw = new byte[Size_Bytes()];
            raw[0] = (byte)item_type;
            raw[1] = (byte)(source_ref & 0xFF);
            raw[2] = (byte)(source_ref >> 8);
            byte[] txt = Encoding.ASCII.GetBytes(label);
            for (int i = 0; i < LABEL_BYTES && i < txt.Length; i++)
                raw[3 + i] = txt[i];
            return raw;
        }

        public int Set_from_Bytes(byte[] raw)
        {
            item_type = (ENGINE_LOG_ITEM_TYPE)raw[0];
            source_ref = (ushort)(raw[1] | raw[2] << 8);
            label = Encoding.ASCII.GetString(raw, 3, LABEL_BYTES).Replace('\0', ' ').Trim();
            return Size_Bytes();
        }

        public string Check_if_channel_is_used(int ch)
        {
            if (source_ref == ch)
                return label + ",";
            return null;
        }

        public void Rematch_Setting()
        {
            source_ref = Valralio_Config_V2.Rematch_Source_Ref(parent_config, source_ref);
        }

        public ENGINE_LOG_ITEM_TYPE Get_Item_Type()
        {
            return item_type;
        }

        /// <summary>
        /// The item's name and the text of a value read from the device log: a min/max is a value of
        /// the source channel (with its units), a total time is in seconds (shown in hours), a
        /// count is shown as it is.
        /// </summary>
        public void Get_Info(int value, out string name, out string value_text)
        {
            name = label;
            switch (item_type)
            {
                case ENGINE_LOG_ITEM_TYPE.min:
                case ENGINE_LOG_ITEM_TYPE.max:
                    {
                        DataChannel dc = Valralio_Config_V2.Get_Channel(parent_config, source_ref) as DataChannel;
                        value_text = dc != null ? DataChannel.Get_Real_Value_with_Units(value, dc) : value.ToString();
                        break;
                    }
                case ENGINE_LOG_ITEM_TYPE.total_time:
                    {
                        value_text = ((uint)value / 3600d).ToString("0.000") + " ho";
                        break;
                    }
                default:
                    {
                        value_text = ((uint)value).ToString();
                        break;
                    }
            }
        }

        public static void Add_Property_Tip(string property, string tip)
        {
            property_tips[property] = tip;
        }
    }
}
