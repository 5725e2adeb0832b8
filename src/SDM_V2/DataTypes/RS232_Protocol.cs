using System.Collections.Generic;

namespace Valralio.SDM_V2.DataTypes
{
    /// <summary>
    /// One RS232 bus: its hardware setup and the channels decoded from received frames.
    /// </summary>
    public class RS232_Protocol
    {
        public RS232_Hardware_Setup hardware = new RS232_Hardware_Setup();
        public List<RS232_Datachannel> rx_list = new List<RS232_Datachannel>();

        public byte rx_mode
        {
            get { return hardware.RS232_Decoding_Mode; }
        }
    }
}
