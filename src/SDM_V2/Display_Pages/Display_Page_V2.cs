using System.Collections.Generic;

namespace Valralio.SDM_V2.Display_Pages
{
    /// <summary>
    /// A page the device can show, with its settings. The raw form is the page's REF_IDX, the
    /// number of settings and then each setting's 3 bytes.
    /// </summary>
    public class Display_Page_V2
    {
        public Valralio_Config_V2 parent_config;
        public string name = "";
        public bool is_clickable;
        public int REF_IDX;
        public bool is_editable;
        public string layout_description = "";
        public bool has_advanced;
        public List<object> Settings = new List<object>();
        public bool CHANGED = false;

        public Display_Page_V2(Valralio_Config_V2 _config, string _name, bool _clickable, int _ref_idx, bool _editable, string _layout_description)
            : this(_config, _name, _clickable, _ref_idx, _editable, _layout_description, false)
        {
        }

        public Display_Page_V2(Valralio_Config_V2 _config, string _name, bool _clickable, int _ref_idx, bool _editable, string _layout_description, bool _has_advanced)
        {
            parent_config = _config;
            name = _name;
            is_clickable = _clickable;
            REF_IDX = _ref_idx;
            is_editable = _editable;
            layout_description = _layout_description;
            has_advanced = _has_advanced;
        }

        /// <summary>
        /// A copy of a page of the selection list, with copies of its settings.
        /// </summary>
        public Display_Page_V2(Valralio_Config_V2 _config, Display_Page_V2 other)
            : this(_config, other.name, other.is_clickable, other.REF_IDX, other.is_editable, other.layout_description, other.has_advanced)
        {
            foreach (object s in other.Settings)
            {
                if (s is Display_Page_Setting_V2 ps)
                    Settings.Add(new Display_Page_Setting_V2(_config, this, ps));
            }
        }

        public override string ToString()
        {
            return name;
        }

        public int Size_Bytes()
        {
            return Get_Bytes().Length;
        }

        public byte[] Get_Bytes()
        {
            List<byte> raw = new List<byte> { (byte)REF_IDX, 0 };
            foreach (object s in Settings)
            {
                if (s is Display_Page_Setting_V2 ps)
                {
                    raw.AddRange(ps.Get_Bytes());
                    raw[1]++;
                }
            }
            return raw.ToArray();
        }

        /// <summary>
        /// The page's entry for a usage report, or null when no setting shows ch.
        /// </summary>
        public string Check_if_Channel_Used(int ch)
        {
            foreach (object s in Settings)
            {
                if (s is Display_Page_Setting_V2 ps && ps.Check_if_Channel_Used(ch))
                    return "PAGE:" + name + ",";
            }
            return null;
        }

        public void Rematch_Settings()
        {
            foreach (object s in Settings)
            {
                if (s is Display_Page_Setting_V2 ps)
                    ps.Rematch_Setting();
            }
        }
    }
}
