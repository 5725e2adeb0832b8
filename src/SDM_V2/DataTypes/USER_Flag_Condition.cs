using System.Collections.Generic;

namespace Valralio.SDM_V2.DataTypes
{
    public class USER_Flag_Condition
    {
        /// <summary>
        /// Help tips for the editor, by property name, filled from the embedded tips file.
        /// </summary>
        private static Dictionary<string, string> property_tips = new Dictionary<string, string>();

        public static void Add_Property_Tip(string property, string tip)
        {
            property_tips[property] = tip;
        }
    }
}
