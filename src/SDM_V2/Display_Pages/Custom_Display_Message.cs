/*
 * Holds a display message and the flag channel that triggers it, for the property grid. The stored
 * Flag_Source reference is hidden; it is edited through the Flag text, which the parent
 * configuration converts between a reference and a channel's source-and-label text.
 */
using System.ComponentModel;
using Valralio.SDM_V2.DataTypes;
using Valralio.Shared;

namespace Valralio.SDM_V2.Display_Pages
{
    /// <summary>
    /// A message the display shows over its page while a flag channel is set.
    /// </summary>
    public class Custom_Display_Message
    {
        Valralio_Config_V2 parent_config;

        public Custom_Display_Message(Valralio_Config_V2 _config)
        {
            parent_config = _config;
        }

        [DisplayName("Is Displayed")]
        public bool Is_Displayed { get; set; }

        public string Message { get; set; } = "";

        [Browsable(false)]
        public ushort Flag_Source { get; set; } = DataChannel.UNDEFINED_REF;

        [DisplayName("Flag Source")]
        [Description("The flag channel that shows the message")]
        [TypeConverter(typeof(Items_Converter))]
        public string Flag
        {
            // An unset reference shows as empty text instead of being looked up.
            get { return Flag_Source == DataChannel.UNDEFINED_REF ? "" : Valralio_Config_V2.Get_Channel_Source_and_Label(parent_config, Flag_Source, false); }
            set
            {
                // A label that matches no channel gives a negative result, so the previous flag is
                // kept.
                int r = DataChannel.Channel_Ref_by_Label(parent_config, value, false, true);
                if (r >= 0)
                    Flag_Source = (ushort)r;
            }
        }

        [Browsable(false)]
        public string Flag_items
        {
            // Built with the same two flags as the lookup in Flag's setter, so every label offered
            // here can be found again there.
            get { return DataChannel.Channel_Labels(parent_config, false, true); }
        }

        [DisplayName("Custom Disp. Msg. Summary")]
        public string Summary
        {
            get
            {
                // With no flag chosen the summary reads like "OIL LOW (---)".
                string flag = Flag_Source == DataChannel.UNDEFINED_REF ? "---" : Flag;
                return Message + " (" + flag + ")";
            }
        }

        public void Edit()
        {
            // The editor's result is not used; this class keeps no change flag.
            DataChannel.Edit_Properties(this, "Custom Display Message");
        }
    }
}
