using System.Collections.Generic;

namespace Valralio.SDM_V2.DataTypes
{
    /// <summary>
    /// One digital input: the input's common bytes only.
    /// </summary>
    public class DIGITAL_Input : INPUT_Channel
    {
        private static Dictionary<string, string> property_tips = new Dictionary<string, string>();

        public DIGITAL_Input(Valralio_Config_V2 _config) : base(_config, "DI")
        {
        }

        public new static void Add_Property_Tip(string property, string tip)
        {
            property_tips[property] = tip;
        }
    }
}
