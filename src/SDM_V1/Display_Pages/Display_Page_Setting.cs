using System;

namespace Valralio.SDM_V1.Display_Pages
{
    /// <summary>
    /// A setting of a display page: its name, value, and the comma-separated list of the values'
    /// names where the value is a choice.
    /// </summary>
    [Serializable]
    public class Display_Page_Setting
    {
        public string name;
        public int value;
        public string options;

        public Display_Page_Setting(string name, int value)
        {
            this.name = name;
            this.value = value;
        }

        public Display_Page_Setting(string name, string options)
        {
            this.name = name;
            this.options = options;
        }

        public Display_Page_Setting(string name, int value, string options)
        {
            this.name = name;
            this.value = value;
            this.options = options;
        }
    }
}
