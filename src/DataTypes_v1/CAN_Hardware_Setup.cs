using System;

namespace Valralio.DataTypes_v1
{
    [Serializable]
    public class CAN_Hardware_Setup
    {
        public int CAN_Port;
        public bool OPTION_11_or_29_bit_tx_mode;
        public bool OPTION_MSG_Filter;
        public bool OPTION_Decoding_Modes;
        public bool OPTION_software_controlled_termination;

        // Selected decoding mode; 0 = off (the bus adds nothing to the log buffer).
        public byte CAN_Decoding_Mode;
        // Parallel: the mode code at index i is shown as the name at index i.
        public byte[] decoding_mode_values = new byte[0];
        public string[] decoding_mode_names = new string[0];

        public void Set_Can_Decoding_Modes(byte[] values, string[] names)
        {
            decoding_mode_values = values;
            decoding_mode_names = names;
        }
    }
}
