using System.Collections.Generic;

namespace Valralio.SDM_V2.DataTypes
{
    /// <summary>
    /// One LIN bus; it uses the serial hardware setup and serial channels.
    /// </summary>
    public class LIN_Protocol
    {
        public RS232_Hardware_Setup hardware = new RS232_Hardware_Setup();
        public List<RS232_Datachannel> rx_list = new List<RS232_Datachannel>();

        public byte rx_mode
        {
            get { return hardware.RS232_Decoding_Mode; }
        }
    }
}
