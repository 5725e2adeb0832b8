using System.Collections.Generic;

namespace Valralio.SDM_V2.DataTypes
{
    /// <summary>
    /// A flag layer the user adds on a received bus channel: a bit mask, or with Enumeration one
    /// value, of that channel's data.
    /// </summary>
    public class DATA_FlagChannel : FlagChannel
    {
        private static Dictionary<string, string> property_tips = new Dictionary<string, string>();

        public DATA_FlagChannel(DataChannel _parent)
        {
            parent = _parent;
            label = "FLAG";
            maskhex = 1;
            label_editable = true;
        }

        public static void Add_Property_Tip(string property, string tip)
        {
            property_tips[property] = tip;
        }
    }
}
