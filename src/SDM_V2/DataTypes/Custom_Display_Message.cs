using System.ComponentModel;

namespace Valralio.SDM_V2.DataTypes
{
    /// <summary>
    /// A message of a configuration that the device can show on its display.
    /// </summary>
    public class Custom_Display_Message
    {
        Valralio_Config_V2 config;

        public Custom_Display_Message(Valralio_Config_V2 _config)
        {
            config = _config;
        }

        [DisplayName("Is Displayed")]
        public bool Is_Displayed { get; set; }

        public string Message { get; set; } = "";

        [DisplayName("Custom Disp. Msg. Summary")]
        public string Summary
        {
            get { return (Is_Displayed ? "" : "(hidden) ") + Message; }
        }
    }
}
