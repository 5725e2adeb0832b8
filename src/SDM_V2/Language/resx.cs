namespace Valralio.SDM_V2.Language
{
    /// <summary>
    /// Named strings of the main window; each value is the member's own name, except the tree's
    /// column names (fields of the tree's NodeObj items) and the name of the tree that gets the
    /// dynamic tooltips.
    /// </summary>
    public static class resx
    {
        public static string debug_message { get { return "debug_message"; } }
        public static string debug_text { get { return "debug_text"; } }
        public static string st_part_1_saved1 { get { return "st_part_1_saved1"; } }
        public static string st_part_1_saved2 { get { return "st_part_1_saved2"; } }
        public static string device_native_str { get { return "device_native_str"; } }
        public static string device_native_working { get { return "device_native_working"; } }
        public static string device_non_supported { get { return "device_non_supported"; } }
        public static string add_on_custom { get { return "add_on_custom"; } }
        public static string gallery_title { get { return "gallery_title"; } }
        public static string tree_title { get { return "tree_title"; } }
        public static string tree_filter { get { return "SETTING"; } }
        public static string tree_visibility { get { return "SETTING,VALUE"; } }
        public static string tree_column_fixed_width { get { return "VALUE"; } }
        public static string tree_help { get { return "DESCRIPTION"; } }
        public static string tree_name { get { return "tree_config"; } }
        public static string tree_tooltip_target { get { return "tree_config"; } }
        public static string tree_help_delim { get { return "tree_help_delim"; } }
        public static string tree_normal_icon { get { return "CHANGED"; } }
        public static string tree_hidden_normal { get { return "DIFFERENT"; } }
    }
}
