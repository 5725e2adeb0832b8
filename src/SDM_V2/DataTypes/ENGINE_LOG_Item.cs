using System.Collections.Generic;
using System.Text;

namespace Valralio.SDM_V2.DataTypes
{
    /// <summary>
    /// One entry of the engine log: what is totalled (ENGLOG_ITEM_TYPE) from which channel. The raw
    /// form is 17 bytes: the type, the source reference (low byte first) and a 14-byte label.
    /// </summary>
    public class ENGINE_LOG_Item : Byte_To_From
    {
        private static Dictionary<string, string> property_tips = new Dictionary<string, string>();
        private const int LABEL_BYTES = 14;

        protected Valralio_Config_V2 parent_config;

        public Valralio_Config_V2.ENGLOG_ITEM_TYPE item_type = Valralio_Config_V2.ENGLOG_ITEM_TYPE.Operation_Time;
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
            item_type = (Valralio_Config_V2.ENGLOG_ITEM_TYPE)raw[0];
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

        public static void Add_Property_Tip(string property, string tip)
        {
            property_tips[property] = tip;
        }
    }
}
