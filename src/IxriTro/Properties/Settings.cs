/*
 * Stores user-scoped settings through ApplicationSettingsBase. One synchronized instance is
 * reached through Default. Each property reads and writes its value by name through the settings
 * indexer, and falls back to its DefaultSettingValue while no user value is stored. Save assigns
 * every property again before the base save writes them.
 */
using System.Configuration;

namespace IxriTro.Properties
{
    /// <summary>
    /// The program's user settings. The Ethernet and WiFi links reach the device at these hosts
    /// and ports; the main window keeps its link choices, theme, configuration folders and the
    /// update feed here.
    /// </summary>
    public sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so that its indexer can be used from several threads;
        /// the wrapper is created once, when the class is first used.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Mono writes a setting that was never assigned as empty, so each one is assigned its own
        /// value before saving.
        /// </summary>
        public override void Save()
        {
            foreach (SettingsProperty property in Properties)
            {
                // The value read is the stored or default one, so this assignment changes no
                // value.
                this[property.Name] = this[property.Name];
            }
            // The base save runs only after the loop, so every property has been assigned when the
            // values are written.
            base.Save();
        }

        [UserScopedSetting]
        [DefaultSettingValue("127.0.0.1")]
        public string eth_host
        {
            // The name passed to the indexer must match the property's name exactly, or the lookup
            // throws.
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

        /// <summary>
        /// USB starts enabled and Ethernet, WiFi and CAN disabled; the four flags are stored
        /// independently, so more than one can be true.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool comms_USB
        {
            get { return (bool)this["comms_USB"]; }
            set { this["comms_USB"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool comms_ETH
        {
            get { return (bool)this["comms_ETH"]; }
            set { this["comms_ETH"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool comms_WIFI
        {
            get { return (bool)this["comms_WIFI"]; }
            set { this["comms_WIFI"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool comms_CAN
        {
            get { return (bool)this["comms_CAN"]; }
            set { this["comms_CAN"] = value; }
        }

        /// <summary>
        /// theme is the only setting without a DefaultSettingValue.
        /// </summary>
        [UserScopedSetting]
        public string theme
        {
            get { return (string)this["theme"]; }
            set { this["theme"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string last_config_open_location
        {
            get { return (string)this["last_config_open_location"]; }
            set { this["last_config_open_location"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string favorite_config_open_location
        {
            get { return (string)this["favorite_config_open_location"]; }
            set { this["favorite_config_open_location"] = value; }
        }

        /// <summary>
        /// update_feed defaults to a bare file name with no folder.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("update_feed.txt")]
        public string update_feed
        {
            get { return (string)this["update_feed"]; }
            set { this["update_feed"] = value; }
        }
    }
}
