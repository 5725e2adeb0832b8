/*
 * Groups one CAN bus's setup: its hardware options, the receive protocols it offers, the items it
 * receives and the messages it sends; every list starts empty, never null.
 */
using System;
using System.Collections.Generic;

namespace Valralio.DataTypes_v1
{
    [Serializable]
    public class CAN_Protocol
    {
        public CAN_Hardware_Setup hardware = new CAN_Hardware_Setup();
        public List<CAN_RX_Protocol_Template> protocol_templates = new List<CAN_RX_Protocol_Template>();
        public List<CAN_Data_Item> rx_list = new List<CAN_Data_Item>();
        public List<CAN_TX_Message> tx_list = new List<CAN_TX_Message>();
        public List<object> refLogBuffer = new List<object>();
        public bool supports_obd;
    }
}
