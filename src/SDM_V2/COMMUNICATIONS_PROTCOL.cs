namespace Valralio.SDM_V2
{
    /// <summary>
    /// Interfaces a device talks over, as bits of supported_coms and firmware_update_coms (bit 3,
    /// the USB server, is tested as a number by the configuration tree).
    /// </summary>
    [System.Flags]
    public enum COMMUNICATIONS_PROTCOL
    {
        FTDI = 1,
        CAN = 2,
        USB_HID = 4,
    }
}
