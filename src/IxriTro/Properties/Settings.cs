using System.Configuration;

namespace IxriTro.Properties
{
    /// <summary>
    /// The program's user settings. The Ethernet and WiFi links reach the device at these hosts
    /// and ports.
    /// </summary>
    public sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("127.0.0.1")]
        public string eth_host
        {
            get { return (string)this["eth_host"]; }
            set { this["eth_host"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("47011")]
        public int eth_port
        {
            get { return (int)this["eth_port"]; }
            set { this["eth_port"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("127.0.0.1")]
        public string wifi_host
        {
            get { return (string)this["wifi_host"]; }
            set { this["wifi_host"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("47011")]
        public int wifi_port
        {
            get { return (int)this["wifi_port"]; }
            set { this["wifi_port"] = value; }
        }
    }
}
