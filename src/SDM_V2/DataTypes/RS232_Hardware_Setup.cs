using System.Collections.Generic;

namespace Valralio.SDM_V2.DataTypes
{
    /// <summary>
    /// The hardware setup of one serial (RS232 or LIN) port: port number, decoding mode and the
    /// count of received channels. The port is in use when a decoding mode is set.
    /// Raw form, 4 bytes: 0 port, 1 decoding mode, 2 RX channel count, 3 unused.
    /// </summary>
    public class RS232_Hardware_Setup
    {
        public const int HARDWARE_BYTES = 4;

        private static Dictionary<string, string> property_tips = new Dictionary<string, string>();

        public byte RS232_Port = 1;
        public byte RS232_Decoding_Mode = 0;
        public byte RS232_RX_Items = 0;

        public bool CHANGED = false;
        public bool DIFFERENT = false;

        /// <summary>
        /// The setup of the same bus in the compared configuration, set by the compare.
        /// </summary>
        public RS232_Hardware_Setup compare_setup = null;

        public string INFO
        {
            get { return "RS232 " + RS232_Port.ToString(); }
        }

        public bool Enabled
        {
            get { return RS232_Decoding_Mode > 0; }
        }

        public byte[] Get_Bytes()
        {
            byte[] raw = new byte[HARDWARE_BYTES];
            raw[0] = RS232_Port;
            raw[1] = RS232_Decoding_Mode;
            raw[2] = RS232_RX_Items;
            return raw;
        }

        public void Clone_from_V1_Cfg(Valralio.DataTypes_v1.RS232_Hardware_Setup v1)
        {
            RS232_Port = (byte)v1.RS232_Port;
            CHANGED = true;
        }

        public void Evaluate_Difference()
        {
            DIFFERENT = compare_setup != null && !System.Linq.Enumerable.SequenceEqual(compare_setup.Get_Bytes(), Get_Bytes());
        }

        public void Edit()
        {
            if (DataChannel.Edit_Properties(this, INFO))
                CHANGED = true;
        }

        public static void Add_Property_Tip(string property, string tip)
        {
            property_tips[property] = tip;
        }
    }
}
