/*
 * Holds one preserved channel's settings (name, on/off and the reference of the channel whose
 * value is kept) and raises CHANGED when the property editor reports an edit.
 */
using System.Collections.Generic;

namespace Valralio.SDM_V2.DataTypes
{
    /// <summary>
    /// A channel whose last value the device keeps over a power cycle.
    /// </summary>
    public class PRESERVED_Channel
    {
        private static Dictionary<string, string> property_tips = new Dictionary<string, string>();

        protected Valralio_Config_V2 parent_config;

        public string name = "";
        public bool enabled = true;
        /// <summary>
        /// Stays at DataChannel.UNDEFINED_REF until a source channel is picked.
        /// </summary>
        public ushort source_ref = DataChannel.UNDEFINED_REF;
        public bool CHANGED = false;

        public PRESERVED_Channel(Valralio_Config_V2 _config)
        {
            parent_config = _config;
        }

        public void Edit()
        {
            // Only sets CHANGED and never clears it, so a cancelled edit keeps an earlier change
            // flag.
            if (DataChannel.Edit_Properties(this, name))
                CHANGED = true;
        }

        public static void Add_Property_Tip(string property, string tip)
        {
            property_tips[property] = tip;
        }
    }
}
