/*
 * Models one editable row of the realtime CAN transmit grid, built on CAN_Message as a TX message
 * with eight data bytes. Hex text from the grid is converted by Convert_ID_DATA_String_to_Value
 * using the display mode, and is written straight into baseMsg. The bus is kept as an index into
 * the static buses array.
 */
using System;
using System.ComponentModel;

namespace Valralio.SDM_V2.DataTypes
{
    /// <summary>
    /// One row of the realtime CAN transmit grid: a frame the user edits (id and bytes in hex),
    /// the bus it goes out on (bus 0 is the first entry of buses) and its repeat time in msec.
    /// </summary>
    public class CAN_TX_Control_Item : CAN_Message
    {
        public static string[] buses = { "CAN1", "CAN2", "CAN3", "CAN4" };
        public static int[] FREQ_MSEC_OPTIONS = { 5, 10, 20, 50, 100, 200, 500, 1000 };

        public int bus = 0;
        public int buses_available = 0;

        public CAN_TX_Control_Item()
        {
            this.msg_type = CAN_MSG_TYPE.TX;
            this.baseMsg.dlc = 8;
        }

        [DisplayName("Enable")]
        public bool TX { get; set; }

        [DisplayName("Bus")]
        public string BUS
        {
            get { return buses[bus]; }
            // A name that is not in buses is ignored. The getter indexes buses directly, so bus
            // has to stay between 0 and 3.
            set { int b = Array.IndexOf(buses, value); if (b >= 0) bus = b; }
        }

        [DisplayName("ID (Hex)")]
        public new string ID
        {
            get { return this.Get_Id(); }
            set
            {
                this.baseMsg.id = Convert_ID_DATA_String_to_Value(value, this.baseMsg.id, id_display_mode);
                // Ids above 0x7FF need the extended format: 0x800 is sent extended, while 0x7FF
                // stays standard.
                this.baseMsg.extended_id = this.baseMsg.id > 0x7FF;
            }
        }

        public new string DLC
        {
            get { return this.Get_Dlc(); }
            set
            {
                byte n;
                // Takes decimal 0 to 8; any other text leaves the length as it was.
                if (byte.TryParse(value, out n) && n <= 8) this.baseMsg.dlc = n;
            }
        }

        [DisplayName("B0 (Hex)")]
        public new string B0 { get { return this.Get_Byte(0); } set { Set_Byte(0, value); } }
        [DisplayName("B1 (Hex)")]
        public new string B1 { get { return this.Get_Byte(1); } set { Set_Byte(1, value); } }
        [DisplayName("B2 (Hex)")]
        public new string B2 { get { return this.Get_Byte(2); } set { Set_Byte(2, value); } }
        [DisplayName("B3 (Hex)")]
        public new string B3 { get { return this.Get_Byte(3); } set { Set_Byte(3, value); } }
        [DisplayName("B4 (Hex)")]
        public new string B4 { get { return this.Get_Byte(4); } set { Set_Byte(4, value); } }
        [DisplayName("B5 (Hex)")]
        public new string B5 { get { return this.Get_Byte(5); } set { Set_Byte(5, value); } }
        [DisplayName("B6 (Hex)")]
        public new string B6 { get { return this.Get_Byte(6); } set { Set_Byte(6, value); } }
        [DisplayName("B7 (Hex)")]
        public new string B7 { get { return this.Get_Byte(7); } set { Set_Byte(7, value); } }

        /// <summary>
        /// Hides the base FREQ with a plain stored value; FREQ_MSEC_OPTIONS lists the offered
        /// periods.
        /// </summary>
        [DisplayName("Freq (msec)")]
        public new int FREQ { get; set; }

        void Set_Byte(int idx, string value)
        {
            // Passes the current byte together with the text, and the cast keeps only the low 8
            // bits of the result.
            this.baseMsg.bytes[idx] = (byte)Convert_ID_DATA_String_to_Value(value, this.baseMsg.bytes[idx], data_display_mode);
        }
    }
}
