using System;
using System.Collections.Generic;

namespace Valralio.SDM_V1.Display_Pages
{
    /// <summary>
    /// A display page a device offers (Pages_Selection) or shows (Display_Pages), with its
    /// settings.
    /// </summary>
    [Serializable]
    public class Display_Page
    {
        public string name;
        public bool isclickable;
        public int page_id;
        public bool editable;
        public string layout_description;
        public bool hasadvanced;
        public List<Display_Page_Setting> Settings = new List<Display_Page_Setting>();

        public Display_Page(string name, bool isclickable, int page_id, bool editable, string layout_description, bool hasadvanced = false)
        {
            this.name = name;
            this.isclickable = isclickable;
            this.page_id = page_id;
            this.editable = editable;
            this.layout_description = layout_description;
            this.hasadvanced = hasadvanced;
        }

        /// <summary>
        /// A page of the same kind with its own copies of the settings.
        /// </summary>
        public Display_Page(Display_Page other)
            : this(other.name, other.isclickable, other.page_id, other.editable, other.layout_description, other.hasadvanced)
        {
            foreach (Display_Page_Setting s in other.Settings)
                Settings.Add(new Display_Page_Setting(s.name, s.value, s.options));
        }
    }
}
