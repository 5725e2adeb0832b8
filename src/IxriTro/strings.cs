/*
 * Exposes the main window's text and image keys as static get-only properties with no backing
 * field, so nothing can assign them and every read returns the same string literal.
 */
namespace IxriTro
{
    /// <summary>
    /// Named strings of the main window; each value is the member's own name.
    /// </summary>
    public static class strings
    {
        public static string name { get { return "name"; } }
        public static string ver { get { return "ver"; } }
        public static string program_title { get { return "program_title"; } }
        public static string config_src { get { return "config_src"; } }
        public static string sep { get { return "sep"; } }
        public static string upgrade_avail { get { return "upgrade_avail"; } }
        /// <summary>
        /// Names are case-sensitive in C#, so this member is Save rather than save, and the text it
        /// returns keeps the capital S, unlike load below.
        /// </summary>
        public static string Save { get { return "Save"; } }
        public static string load { get { return "load"; } }
        public static string folder_24x24 { get { return "folder_24x24"; } }
        public static string export_xml_24x24 { get { return "export_xml_24x24"; } }
        public static string export_xml { get { return "export_xml"; } }
        public static string import_xml_24x24 { get { return "import_xml_24x24"; } }
        public static string import_xml { get { return "import_xml"; } }
        public static string play_icon { get { return "play_icon"; } }
        public static string stop { get { return "stop"; } }
        /// <summary>
        /// Bomb, like Save, keeps its capital initial in both the member name and the returned
        /// text.
        /// </summary>
        public static string Bomb { get { return "Bomb"; } }
        public static string rocket { get { return "rocket"; } }
        public static string quest_ClosingUnsavedChanges { get { return "quest_ClosingUnsavedChanges"; } }
        public static string title_LooCloseWOSave { get { return "title_LooCloseWOSave"; } }
    }
}
