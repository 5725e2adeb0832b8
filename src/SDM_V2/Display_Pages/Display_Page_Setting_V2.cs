using Valralio.SDM_V2.DataTypes;

namespace Valralio.SDM_V2.Display_Pages
{
    /// <summary>
    /// One setting of a display page: a plain value, or the data or flag channel the page shows.
    /// The raw form is 3 bytes: the type and the value or source reference, low byte first.
    /// </summary>
    public class Display_Page_Setting_V2
    {
        public enum Page_Setting_Type
        {
            VALUE = 0,
            DATA_FLAG_SOURCE = 1,
            FLAG_SOURCE = 2,
        }

        public Valralio_Config_V2 parent_config;
        public Display_Page_V2 parent_page;
        public string name = "";
        /// <summary>
        /// For a value setting: what the value means (its units or list).
        /// </summary>
        public string text = "";
        public Page_Setting_Type type = Page_Setting_Type.VALUE;
        public short value = 0;
        public bool CHANGED = false;

        public Display_Page_Setting_V2(Valralio_Config_V2 _config, Display_Page_V2 _page, string _name, Page_Setting_Type _type)
        {
            parent_config = _config;
            parent_page = _page;
            name = _name;
            type = _type;
            if (type != Page_Setting_Type.VALUE)
                value = unchecked((short)DataChannel.UNDEFINED_REF);
        }

        public Display_Page_Setting_V2(Valralio_Config_V2 _config, Display_Page_V2 _page, string _name, string _text, int _value)
        {
            parent_config = _config;
            parent_page = _page;
            name = _name;
            text = _text;
            value = (short)_value;
        }

        public Display_Page_Setting_V2(Valralio_Config_V2 _config, Display_Page_V2 _page, Display_Page_Setting_V2 other)
        {
            parent_config = _config;
            parent_page = _page;
            name = other.name;
            text = other.text;
            type = other.type;
            value = other.value;
        }

        private bool Is_Source()
        {
            return type != Page_Setting_Type.VALUE;
        }

        public byte[] Get_Bytes()
        {
            return new byte[] { (byte)type, (byte)(value & 0xFF), (byte)((ushort)value >> 8) };
        }

        public bool Check_if_Channel_Used(int ch)
        {
            return Is_Source() && (ushort)value == ch;
        }

        public void Rematch_Setting()
        {
            if (Is_Source())
                value = (short)Valralio_Config_V2.Rematch_Source_Ref(parent_config, (ushort)value);
        }
    }
}
