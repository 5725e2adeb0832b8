using System.Collections.Generic;

namespace Valralio.SDM_V2.DataTypes
{
    /// <summary>
    /// The hardware setup of one CAN port: port number, decoding mode, silent mode, start delay,
    /// data timeout, the counts of received channels and sent messages, and which options the
    /// device offers. Raw form, 12 bytes: 0 port, 1 decoding mode, 2 silent, 3 RX channel count,
    /// 4 TX message count, 5-6 TX start delay, 7-8 data timeout, 9 bit0 read only, bit1 details
    /// hidden, 10 bit0 29-bit TX identifiers, 11 termination on.
    /// </summary>
    public class CAN_Hardware_Setup
    {
        public const int HARDWARE_BYTES = 12;

        private static Dictionary<string, string> property_tips = new Dictionary<string, string>();

        public byte CAN_Port = 1;
        public byte CAN_Decoding_Mode = 0;
        public byte CAN_Silent = 0;
        public byte CAN_RX_Items = 0;
        public byte CAN_TX_Messages = 0;
        public ushort CAN_TX_Start_Delay = 0;
        public ushort CAN_Data_Timeout = 0;
        public byte CAN_Read_Only = 0;
        public byte CAN_Details_Hidden = 0;
        public bool CAN_29bit_TX = false;
        public bool CAN_Termination = false;
        /// <summary>
        /// The termination a port without software controlled termination has built in.
        /// </summary>
        public string CAN_Fixed_Termination = "";

        public bool OPTION_MSG_Filter = false;
        public bool OPTION_Decoding_Modes = false;
        public bool OPTION_software_controlled_termination = false;
        public bool OPTION_TX_Start_Delay = false;
        public bool OPTION_Can_Data_Timeout = false;
        public bool OPTION_11_or_29_bit_tx_mode = false;

        public bool CHANGED = false;
        public bool DIFFERENT = false;

        private byte[] decoding_mode_codes = { 0, 0xFF };
        private string[] decoding_mode_names = { "Off", "Decode" };

        private CAN_Protocol parent_protocol;

        public CAN_Hardware_Setup()
        {
        }

        public CAN_Hardware_Setup(CAN_Protocol _protocol)
        {
            parent_protocol = _protocol;
        }

        /// <summary>
        /// The decoding modes the port offers: codes and their names, paired by index.
        /// </summary>
        public void Set_Can_Decoding_Modes(byte[] codes, string[] names)
        {
            decoding_mode_codes = codes;
            decoding_mode_names = names;
        }

        /// <summary>
        /// The name of the present decoding mode ("" when the code is not listed).
        /// </summary>
        public string Decoding_Mode
        {
            get
            {
                int i = System.Array.IndexOf(decoding_mode_codes, CAN_Decoding_Mode);
                return (i >= 0 && i < decoding_mode_names.Length) ? decoding_mode_names[i] : "";
            }
            set
            {
                int i = System.Array.IndexOf(decoding_mode_names, value);
                if (i >= 0 && i < decoding_mode_codes.Length)
                {
                    CAN_Decoding_Mode = decoding_mode_codes[i];
                    CHANGED = true;
                }
            }
        }

        public string INFO
        {
            get
            {
                string s = "CAN" + CAN_Port.ToString();
                if (OPTION_Decoding_Modes) s += " " + Decoding_Mode;
                if (CAN_Silent == 1) s += " silent";
                return s;
            }
        }

        public byte[] Get_Bytes()
        {
            byte[] raw = new byte[HARDWARE_BYTES];
            raw[0] = CAN_Port;
            raw[1] = CAN_Decoding_Mode;
            raw[2] = CAN_Silent;
            raw[3] = CAN_RX_Items;
            raw[4] = CAN_TX_Messages;
            DataChannel.TwoBytesFromUShort(CAN_TX_Start_Delay, out raw[6], out raw[5]);
            DataChannel.TwoBytesFromUShort(CAN_Data_Timeout, out raw[8], out raw[7]);
            raw[9] = (byte)((CAN_Read_Only != 0 ? 1 : 0) | (CAN_Details_Hidden != 0 ? 2 : 0));
            raw[10] = (byte)(CAN_29bit_TX ? 1 : 0);
            raw[11] = (byte)(CAN_Termination ? 1 : 0);
            return raw;
        }

        /// <summary>
        /// Takes over the settings of another setup; the port and the options of this port stay.
        /// </summary>
        public void Clone(CAN_Hardware_Setup src)
        {
            CAN_Decoding_Mode = src.CAN_Decoding_Mode;
            CAN_Silent = src.CAN_Silent;
            CAN_TX_Start_Delay = src.CAN_TX_Start_Delay;
            CAN_Data_Timeout = src.CAN_Data_Timeout;
            CAN_Read_Only = src.CAN_Read_Only;
            CAN_Details_Hidden = src.CAN_Details_Hidden;
            CAN_29bit_TX = src.CAN_29bit_TX;
            CAN_Termination = src.CAN_Termination;
            CHANGED = true;
        }

        public void Clone_from_V1_Cfg(Valralio.DataTypes_v1.CAN_Hardware_Setup v1)
        {
            CAN_Decoding_Mode = v1.CAN_Decoding_Mode;
            CHANGED = true;
        }

        /// <summary>
        /// DIFFERENT is set when the compared configuration has no port with this number or its
        /// setup differs.
        /// </summary>
        public void Evaluate_Difference()
        {
            DIFFERENT = false;
            if (parent_protocol == null || parent_protocol.parent_config == null || parent_protocol.parent_config.compare_config == null)
                return;
            DIFFERENT = true;
            foreach (object o in parent_protocol.parent_config.compare_config.CAN_Buses)
            {
                CAN_Protocol other = o as CAN_Protocol;
                if (other != null && other.hardware.CAN_Port == CAN_Port)
                    DIFFERENT = !System.Linq.Enumerable.SequenceEqual(other.hardware.Get_Bytes(), Get_Bytes());
            }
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
