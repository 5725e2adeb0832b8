using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Valralio.Shared;

namespace Valralio.SDM_V2.Display_Pages.Display_Objects
{
    /// <summary>
    /// Base of the objects drawn on a custom page. Every object spans the box from its start
    /// point (X, Y) to its end point (X2, Y2); dragging the start moves the object, dragging the
    /// end resizes it. The raw form sent to the device is 32 bytes: type, theme colour, X, Y, X2,
    /// Y2 and the channel source (16 bits each, low byte first), font size, a type-specific value,
    /// two spare bytes and 16 bytes of text.
    /// </summary>
    public class BASE_Graph_Obj
    {
        public const int RAW_BYTES = 32;

        /// <summary>
        /// Font heights in screen pixels.
        /// </summary>
        public enum FSIZE
        {
            F12 = 12,
            F16 = 16,
            F20 = 20,
            F24 = 24,
            F32 = 32,
            F48 = 48,
            F64 = 64,
            F96 = 96,
        }

        public enum OBJ_TYPE
        {
            LINE = 1,
            TEXT = 2,
            VALUE = 3,
            GAUGE = 4,
            BOX = 5,
            BITMAP = 6,
        }

        private static Dictionary<string, string> property_tips = new Dictionary<string, string>();
        private static readonly string[] type_names = { "", "LINE", "TEXT LABEL", "CHANNEL VALUE", "NEEDLE GAUGE", "BOX", "USER BITMAP" };
        private static PropertyGrid hooked_grid;
        private static PropertyValueChangedEventHandler hooked_handler;

        public bool CHANGED = false;
        public bool SELECTED = false;
        /// <summary>
        /// Screen pixels per position unit, used by the editor's arrow-key moves.
        /// </summary>
        public int locx_multiplier = 1;
        public int locy_multiplier = 1;

        protected Valralio_Config_V2 parent_config;
        protected Display_Page_V2 parent_page;
        protected OBJ_TYPE type;
        protected bool end_selected;
        protected int x, y, x2, y2;
        protected int color_index = 1;
        protected ushort source_ref = DataTypes.DataChannel.UNDEFINED_REF;
        protected FSIZE font_size = FSIZE.F24;
        protected byte value;
        protected string text = "";

        protected BASE_Graph_Obj(OBJ_TYPE _type, Valralio_Config_V2 _config, Display_Page_V2 _page)
        {
            type = _type;
            parent_config = _config;
            parent_page = _page;
        }

        public static void Add_Property_Tip(string property, string tip)
        {
            property_tips[property] = tip;
        }

        public string Type_Name { get { return type_names[(int)type]; } }

        /// <summary>
        /// The object's line in the editor's object list.
        /// </summary>
        public string Selected { get { return (SELECTED ? "> " : "") + Type_Name + " (" + x + "," + y + ")"; } }

        public string Item_Data_Raw { get { return BitConverter.ToString(Get_Item_In_Raw_Format()); } }

        public int X { get { return x; } set { x = value; CHANGED = true; } }
        public int Y { get { return y; } set { y = value; CHANGED = true; } }
        public int X2 { get { return x2; } set { x2 = value; CHANGED = true; } }
        public int Y2 { get { return y2; } set { y2 = value; CHANGED = true; } }

        [Description("Theme colour number 0..7")]
        public int Color_Index { get { return color_index; } set { color_index = Math.Max(0, Math.Min(DataTypes.ColorTheme.COLORS - 1, value)); CHANGED = true; } }

        /// <summary>
        /// The box between the start and end points, whichever way round they lie.
        /// </summary>
        protected Rectangle Box()
        {
            return Rectangle.FromLTRB(Math.Min(x, x2), Math.Min(y, y2), Math.Max(x, x2), Math.Max(y, y2));
        }

        public void SELECT_START()
        {
            end_selected = false;
        }

        public void SELECT_END()
        {
            end_selected = true;
        }

        /// <summary>
        /// Moves the whole object, or only its end point when the end was grabbed.
        /// </summary>
        public void Apply_Location_Offset(int dx, int dy)
        {
            if (!end_selected)
            {
                x += dx;
                y += dy;
            }
            x2 += dx;
            y2 += dy;
            CHANGED = true;
        }

        public virtual void Increase_Size()
        {
            x2 += 4;
            y2 += 4;
            CHANGED = true;
        }

        public virtual void Decrease_Size()
        {
            if (Math.Abs(x2 - x) > 4)
                x2 += (x2 > x) ? -4 : 4;
            if (Math.Abs(y2 - y) > 4)
                y2 += (y2 > y) ? -4 : 4;
            CHANGED = true;
        }

        /// <summary>
        /// Shows the object's properties in panel (or in a dialog when panel is null); after_change
        /// is called with the property's name after each change.
        /// </summary>
        public void Edit_Object_Properties(Action<string> after_change, EditItemControl panel)
        {
            ValralioXtraForm form = null;
            if (panel == null)
            {
                form = new ValralioXtraForm();
                form.Text = Type_Name;
                form.Size = new Size(400, 400);
                panel = new EditItemControl();
                panel.Dock = DockStyle.Fill;
                form.Controls.Add(panel);
            }
            PropertyGrid grid = null;
            foreach (Control c in panel.Controls)
            {
                if (c is PropertyGrid)
                    grid = (PropertyGrid)c;
            }
            if (hooked_grid != null)
                hooked_grid.PropertyValueChanged -= hooked_handler;
            hooked_grid = grid;
            hooked_handler = (s, e) =>
            {
                CHANGED = true;
                if (parent_page != null)
                    parent_page.CHANGED = true;
                if (after_change != null)
                    after_change(e.ChangedItem.Label);
            };
            grid.PropertyValueChanged += hooked_handler;
            grid.SelectedObject = this;
            if (form != null)
                form.ShowDialog();
        }

        /// <summary>
        /// Draws the object and returns the area it covers. mode 1 shows live channel values.
        /// </summary>
        public virtual Rectangle Draw(Graphics gr, Color[] colors, int mode, bool show_selection)
        {
            return Box();
        }

        protected bool Show_Selected(bool show_selection)
        {
            return show_selection && SELECTED;
        }

        /// <summary>
        /// The text shown for the object's channel: its label, or its live value in mode 1.
        /// </summary>
        protected string Source_Text(int mode)
        {
            if (source_ref == DataTypes.DataChannel.UNDEFINED_REF || parent_config == null)
                return "---";
            if (mode == 1)
                return Valralio_Config_V2.Get_Channel_RealTime_Value(parent_config, source_ref);
            return Valralio_Config_V2.Get_Channel_Source_and_Label(parent_config, source_ref, false);
        }

        public bool Check_if_Channel_Used(int ch)
        {
            return source_ref != DataTypes.DataChannel.UNDEFINED_REF && source_ref == ch;
        }

        public void Rematch_Setting()
        {
            if (source_ref != DataTypes.DataChannel.UNDEFINED_REF)
                source_ref = Valralio_Config_V2.Rematch_Source_Ref(parent_config, source_ref);
        }

        public byte[] Get_Item_In_Raw_Format()
        {
            byte[] raw = new byte[RAW_BYTES];
            raw[0] = (byte)type;
            raw[1] = (byte)color_index;
            int[] words = { x, y, x2, y2, source_ref };
            for (int i = 0; i < words.Length; i++)
            {
                raw[2 + 2 * i] = (byte)(words[i] & 0xFF);
                raw[3 + 2 * i] = (byte)((words[i] >> 8) & 0xFF);
            }
            raw[12] = (byte)font_size;
            raw[13] = value;
            byte[] ascii = Encoding.ASCII.GetBytes(text ?? "");
            Array.Copy(ascii, 0, raw, 16, Math.Min(16, ascii.Length));
            return raw;
        }

        /// <summary>
        /// The object held in raw (32 bytes, as Get_Item_In_Raw_Format gives it); null for an
        /// unknown type.
        /// </summary>
        public static object Create_New_Object_from_Bytes(byte[] raw, Valralio_Config_V2 cfg, Display_Page_V2 page, bool selected)
        {
            BASE_Graph_Obj obj = New_Object((OBJ_TYPE)raw[0], cfg, page);
            if (obj == null)
                return null;
            obj.color_index = raw[1];
            obj.x = (short)(raw[2] | raw[3] << 8);
            obj.y = (short)(raw[4] | raw[5] << 8);
            obj.x2 = (short)(raw[6] | raw[7] << 8);
            obj.y2 = (short)(raw[8] | raw[9] << 8);
            obj.source_ref = (ushort)(raw[10] | raw[11] << 8);
            obj.font_size = (FSIZE)raw[12];
            obj.value = raw[13];
            obj.text = Encoding.ASCII.GetString(raw, 16, 16).TrimEnd('\0');
            obj.SELECTED = selected;
            return obj;
        }

        /// <summary>
        /// A new object of the kind named (one of Screen800_Objects), placed in the middle of the
        /// device's screen; null for an unknown name.
        /// </summary>
        public static object Create_New_Object_from_Name(string name, Valralio_Config_V2 cfg, Display_Page_V2 page)
        {
            int t = Array.IndexOf(type_names, name);
            if (t <= 0)
                return null;
            BASE_Graph_Obj obj = New_Object((OBJ_TYPE)t, cfg, page);
            int w = cfg.DEV_screen_size.Width;
            int h = cfg.DEV_screen_size.Height;
            obj.x = w / 2 - w / 8;
            obj.y = h / 2 - h / 8;
            obj.x2 = w / 2 + w / 8;
            obj.y2 = h / 2 + h / 8;
            obj.CHANGED = true;
            return obj;
        }

        static BASE_Graph_Obj New_Object(OBJ_TYPE t, Valralio_Config_V2 cfg, Display_Page_V2 page)
        {
            switch (t)
            {
                case OBJ_TYPE.LINE: return new LINE_Obj(cfg, page);
                case OBJ_TYPE.TEXT: return new TEXT_Obj(cfg, page);
                case OBJ_TYPE.VALUE: return new VALUE_Obj(cfg, page);
                case OBJ_TYPE.GAUGE: return new GAUGE_Obj(cfg, page);
                case OBJ_TYPE.BOX: return new BOX_Obj(cfg, page);
                case OBJ_TYPE.BITMAP: return new BITMAP_Obj(cfg, page);
            }
            return null;
        }

        /// <summary>
        /// The names of the objects a custom page of the 800 pixel wide screen can hold.
        /// </summary>
        public static List<string> Screen800_Objects()
        {
            List<string> names = new List<string>(type_names);
            names.RemoveAt(0);
            return names;
        }
    }
}
