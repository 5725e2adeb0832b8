using System;
using System.Collections.Generic;

namespace Valralio.DataTypes_v1
{
    /// <summary>
    /// A LIN bus runs on a serial port, so it shares the RS232 hardware setup and data items.
    /// </summary>
    [Serializable]
    public class LIN_Protocol
    {
        public byte rx_mode;
        public List<RS232_Data_Item> rx_list = new List<RS232_Data_Item>();
        public RS232_Hardware_Setup hardware = new RS232_Hardware_Setup();
        public List<LIN_RX_Protocol_Template> protocol_templates = new List<LIN_RX_Protocol_Template>();
    }
}
