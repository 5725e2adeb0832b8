namespace Valralio.SDM_V2
{
    /// <summary>
    /// Makes the configuration model of a device from its type code (Valralio_Config_V2.DEVICE_TYPE)
    /// and its option bits (the variant). Unknown codes give null.
    /// </summary>
    public static class ValralioDevicesFactory
    {
        public static object CreateValralioDeviceConfiguration(uint device_code, ushort variant)
        {
            switch ((Valralio_Config_V2.DEVICE_TYPE)device_code)
            {
                case Valralio_Config_V2.DEVICE_TYPE.CAN_RX_CONFIG: return new CAN_RX_Config_V2();
                case Valralio_Config_V2.DEVICE_TYPE.PBC_Pro: return new PBC_Pro_Config_V2();
                case Valralio_Config_V2.DEVICE_TYPE.EXPa8: return new EXPa8_50_Config_V2();
                case Valralio_Config_V2.DEVICE_TYPE.uSDM100: return new SDM_100_Config_V2();
                case Valralio_Config_V2.DEVICE_TYPE.uSDM102: return new SDM_102_Config_V2();
                case Valralio_Config_V2.DEVICE_TYPE.SDM300: return new SDM_300_Config_V2();
                case Valralio_Config_V2.DEVICE_TYPE.SDM300IO: return new SDM_301_Config_V2();
                case Valralio_Config_V2.DEVICE_TYPE.SDM330: return new SDM_330_Config_V2(variant);
                case Valralio_Config_V2.DEVICE_TYPE.SDM500: return new SDM_500_Config_V2();
                case Valralio_Config_V2.DEVICE_TYPE.SDM500GPS: return new SDM_500GPS_Config_V2();
                case Valralio_Config_V2.DEVICE_TYPE.SDM550: return new SDM_550_Config_V2(variant);
                case Valralio_Config_V2.DEVICE_TYPE.SDM700: return new SDM_700_Config_V2();
                case Valralio_Config_V2.DEVICE_TYPE.PCA2000_4CH: return new PCA_2000_Config_V2();
                case Valralio_Config_V2.DEVICE_TYPE.PCA2000_8CH: return new PCA_2001_Config_V2();
                default: return null;
            }
        }
    }
}
