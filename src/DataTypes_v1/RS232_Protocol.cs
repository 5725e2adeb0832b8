/*
 * Plain data holders: one groups a serial link's receive mode, received items, hardware setup, an
 * untyped object buffer and named templates; the other pairs a name with a ushort value.
 */
using System;
using System.Collections.Generic;

namespace Valralio.DataTypes_v1
{
    public class RS232_Protocol
    {
       public byte rx_mode;
        public List<RS232_Data_Item> rx_list = new List<RS232_Data_Item>();
        public RS232_Hardware_Setup hardware = new RS232_Hardware_Setup();
        public List<Object> refLogBuffer = new List<object>();
        public List<RS232_RX_Protocol_Template> protocol_templates = new List<RS232_RX_Protocol_Template>();
    }

    public class RS232_RX_Protocol_Template
    {
        public string name = "New Item";
        public ushort value;
        /// <summary>
        /// Leaves name as "New Item" and value at zero.
        /// </summary>
        public RS232_RX_Protocol_Template()
        {

        }
        public RS232_RX_Protocol_Template(string _name, ushort _value)
        {
            name = _name;
            value = _value;
        }

    }
}
