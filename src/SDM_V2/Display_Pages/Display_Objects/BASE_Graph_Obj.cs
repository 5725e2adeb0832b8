using System.Collections.Generic;

namespace Valralio.SDM_V2.Display_Pages.Display_Objects
{
    /// <summary>
    /// Base of the objects drawn on a custom page (only what the configuration model uses).
    /// </summary>
    public class BASE_Graph_Obj
    {
        private static Dictionary<string, string> property_tips = new Dictionary<string, string>();

        public bool CHANGED = false;

        public static void Add_Property_Tip(string property, string tip)
        {
            property_tips[property] = tip;
        }
    }
}
