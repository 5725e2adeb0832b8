using System.ComponentModel;
using Valralio.SDM_V2.DataTypes;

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

        [Description("Reference of the flag channel that shows the message")]
        public ushort Flag_Source { get; set; } = DataChannel.UNDEFINED_REF;

        [DisplayName("Custom Disp. Msg. Summary")]
        public string Summary
        {
            get
            {
                string flag = Flag_Source == DataChannel.UNDEFINED_REF ? "---" : Valralio_Config_V2.Get_Channel_Source_and_Label(parent_config, Flag_Source, false);
                return Message + " (" + flag + ")";
            }
        }
    }
}
