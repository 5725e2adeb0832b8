/*
 * Gives the SDM100 device type number a second name, SDMVMU_100.
 */
namespace Valralio.SDM_V1
{
    public static class VALRALIO_Device_Type
    {
        public const int SDMVMU_100 = Valralio_Config.DEVICE_TYPE_SDM100;
    }
}
