using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Valralio.SDM_V2.Display_Pages.Display_Objects;
using Valralio.Shared;

namespace Valralio.SDM_V2.Display_Pages
{
    /// <summary>
    /// A page the device can show, with its settings. The raw form is the page's REF_IDX, the
    /// number of settings and then each setting's 3 bytes. A custom page (an editable one) holds
    /// display objects instead: its raw form is a 16-byte header (REF_IDX, number of objects,
    /// colour theme) and then each object's 32 bytes, so a full page of 32 objects takes
    /// 1024+16 bytes. Custom pages take the references 1, 2, 3 ... in list order.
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
        /// <summary>
        /// Set when the page's thumbnail must be drawn again.
        /// </summary>
        public bool requires_visual_update = true;
        /// <summary>
        /// The colour theme a custom page is drawn with.
        /// </summary>
        public int theme = 0;

        public const int CUSTOM_HEADER_BYTES = 16;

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
            theme = other.theme;
            foreach (object s in other.Settings)
            {
                if (s is Display_Page_Setting_V2 ps)
                    Settings.Add(new Display_Page_Setting_V2(_config, this, ps));
                else if (s is BASE_Graph_Obj go)
                    Settings.Add(BASE_Graph_Obj.Create_New_Object_from_Bytes(go.Get_Item_In_Raw_Format(), _config, this, false));
            }
        }

        public bool is_custom
        {
            get { return is_editable; }
        }

        /// <summary>
        /// The page as the device shows it.
        /// </summary>
        public Bitmap Page_View
        {
            get
            {
                if (is_custom)
                    return Display_Page_Simulation.Get_Custom_Screen(this, out List<Rectangle> bounds, 0, true);
                return Draw_Fixed_Page();
            }
        }

        /// <summary>
        /// The screen areas of the page's objects, in the order of Settings (none on a fixed page).
        /// </summary>
        public List<Rectangle> Hotspots
        {
            get
            {
                List<Rectangle> bounds = new List<Rectangle>();
                if (is_custom)
                    Display_Page_Simulation.Get_Custom_Screen(this, out bounds, 0, true);
                return bounds;
            }
        }

        /// <summary>
        /// Gives a custom page its place among the custom pages (0 first); false for a fixed page,
        /// which keeps its reference.
        /// </summary>
        public bool Set_Custom_Page_Ref_Index(ushort index)
        {
            if (!is_custom)
                return false;
            if (REF_IDX != index + 1)
            {
                REF_IDX = index + 1;
                CHANGED = true;
            }
            return true;
        }

        /// <summary>
        /// Keeps the page's theme one of the configuration's themes (a layout may come from
        /// another configuration).
        /// </summary>
        public void Inititalise_Selected_Themes()
        {
            if (theme < 0 || theme >= parent_config.COLOR_Themes.Count)
                theme = 0;
        }

        /// <summary>
        /// A fixed page: its name, what it shows and its settings.
        /// </summary>
        private Bitmap Draw_Fixed_Page()
        {
            Size size = parent_config.DEV_screen_size;
            Bitmap bmp = new Bitmap(size.Width, size.Height);
            using (Graphics gr = Graphics.FromImage(bmp))
            {
                gr.Clear(Color.Black);
                Rectangle title = new Rectangle(0, 0, size.Width, size.Height / 4);
                DrawingHelpers.FT_Screen_TextCP_Area(gr, Color.White, BASE_Graph_Obj.FSIZE.F32, title, name, DrawingHelpers.XALIGN.CENTER, DrawingHelpers.YALIGN.CENTER);
                DrawingHelpers.FT_Screen_TextCP(gr, Color.Orange, BASE_Graph_Obj.FSIZE.F16, size.Width / 2, size.Height / 4, layout_description, DrawingHelpers.XALIGN.CENTER, DrawingHelpers.YALIGN.TOP);
                int ypos = size.Height / 4 + 24;
                foreach (object s in Settings)
                {
                    if (s is Display_Page_Setting_V2 ps && ypos < size.Height)
                    {
                        DrawingHelpers.FT_Screen_TextCP(gr, Color.Gray, BASE_Graph_Obj.FSIZE.F12, 8, ypos, ps.name, DrawingHelpers.XALIGN.LEFT, DrawingHelpers.YALIGN.TOP);
                        ypos += 14;
                    }
                }
            }
            return bmp;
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
            if (is_custom)
            {
                List<byte> craw = new List<byte>(new byte[CUSTOM_HEADER_BYTES]);
                craw[0] = (byte)REF_IDX;
                craw[2] = (byte)theme;
                foreach (object s in Settings)
                {
                    if (s is BASE_Graph_Obj go)
                    {
                        craw.AddRange(go.Get_Item_In_Raw_Format());
                        craw[1]++;
                    }
                }
                return craw.ToArray();
            }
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
                if (s is BASE_Graph_Obj go && go.Check_if_Channel_Used(ch))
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
                else if (s is BASE_Graph_Obj go)
                    go.Rematch_Setting();
            }
        }

        /// <summary>
        /// Saves the objects of a custom page to a layout file (".custom": each object's 32 bytes)
        /// chosen by the user.
        /// </summary>
        public static void Save_Layout(Display_Page_V2 page)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "Custom Page Layout (*.custom)|*.custom";
            dialog.FileName = "CUSTOM" + page.parent_config.DEV_screen_size.Width.ToString() + "_" + page.name + ".custom";
            if (dialog.ShowDialog() != DialogResult.OK)
                return;
            byte[] raw = page.Get_Bytes();
            byte[] objects = new byte[raw.Length - CUSTOM_HEADER_BYTES];
            Array.Copy(raw, CUSTOM_HEADER_BYTES, objects, 0, objects.Length);
            File.WriteAllBytes(dialog.FileName, objects);
        }

        /// <summary>
        /// Replaces the page's objects with those of a layout file; false when it holds an
        /// object of unknown type.
        /// </summary>
        public static bool Load_Layout_from_File(Display_Page_V2 page, string path)
        {
            return Load_Layout(page, File.ReadAllBytes(path));
        }

        /// <summary>
        /// Replaces the page's objects with those of a layout built into the program for the
        /// device's screen width, picked from a list; false when none is picked.
        /// </summary>
        public static bool Load_Layout_from_Resources(Display_Page_V2 page)
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            string prefix = "CUSTOM" + page.parent_config.DEV_screen_size.Width.ToString();
            List<string> names = new List<string>();
            SelectFromList form = new SelectFromList();
            foreach (string res in assembly.GetManifestResourceNames())
            {
                if (res.Contains(prefix) && res.EndsWith(".custom"))
                {
                    names.Add(res);
                    form.Add(res.Substring(res.IndexOf(prefix)));
                }
            }
            form.Set_Title("Select Layout");
            form.ShowDialog();
            if (form.result_index < 0 || form.result_index >= names.Count)
                return false;
            using (Stream stream = assembly.GetManifestResourceStream(names[form.result_index]))
            {
                byte[] raw = new byte[stream.Length];
                stream.Read(raw, 0, raw.Length);
                return Load_Layout(page, raw);
            }
        }

        /// <summary>
        /// The page's list is changed in place: the layout editor holds on to it.
        /// </summary>
        private static bool Load_Layout(Display_Page_V2 page, byte[] raw)
        {
            List<object> loaded = new List<object>();
            for (int pos = 0; pos + BASE_Graph_Obj.RAW_BYTES <= raw.Length; pos += BASE_Graph_Obj.RAW_BYTES)
            {
                byte[] item = new byte[BASE_Graph_Obj.RAW_BYTES];
                Array.Copy(raw, pos, item, 0, item.Length);
                object obj = BASE_Graph_Obj.Create_New_Object_from_Bytes(item, page.parent_config, page, false);
                if (obj == null)
                    return false;
                loaded.Add(obj);
            }
            page.Settings.Clear();
            page.Settings.AddRange(loaded);
            page.CHANGED = true;
            page.requires_visual_update = true;
            return true;
        }
    }
}
