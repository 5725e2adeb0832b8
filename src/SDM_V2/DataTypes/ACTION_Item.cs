/*
 * Holds one action's settings in a configuration: its trigger channel reference, enabled state and
 * execution method, with CHANGED set when the property editor reports an edit.
 */
using System.Collections.Generic;

namespace Valralio.SDM_V2.DataTypes
{
    /// <summary>
    /// An action the device carries out when its trigger channel or flag becomes true.
    /// </summary>
    public class ACTION_Item
    {
        private static Dictionary<string, string> property_tips = new Dictionary<string, string>();

        protected Valralio_Config_V2 parent_config;

        public string name = "ACTION";
        public bool enabled = true;
        public byte execution_method = 0;
        public ushort trigger_source = DataChannel.UNDEFINED_REF;
        public bool CHANGED = false;

        public ACTION_Item(Valralio_Config_V2 _config)
        {
            parent_config = _config;
        }

        public void Edit()
        {
            if (DataChannel.Edit_Properties(this, name))
                CHANGED = true;
        }

        /// <summary>
        /// Returns the name followed by a comma when this enabled action triggers on channel ch; a
        /// disabled action returns null.
        /// </summary>
        public string Check_if_channel_is_used(int ch)
        {
            if (enabled && trigger_source == ch)
                return name + ",";
            return null;
        }

        /// <summary>
        /// Maps trigger_source through Rematch_Source_Ref using parent_config, which the
        /// constructor sets.
        /// </summary>
        public void Rematch_Setting()
        {
            trigger_source = Valralio_Config_V2.Rematch_Source_Ref(parent_config, trigger_source);
        }

        public static void Add_Property_Tip(string property, string tip)
        {
            property_tips[property] = tip;
        }
    }
}
