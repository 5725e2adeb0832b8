using System.Configuration;

namespace Valralio.SDM_V2.Properties
{
    /// <summary>
    /// User settings of the V2 editors: the folder CAN templates were last loaded from.
    /// </summary>
    public sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string can_templates_user_last_locations
        {
            get { return (string)this["can_templates_user_last_locations"]; }
            set { this["can_templates_user_last_locations"] = value; }
        }
    }
}
