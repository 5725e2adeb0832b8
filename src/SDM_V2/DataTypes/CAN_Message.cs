/*
 * Holds one CAN frame for display in a message table, wrapping a raw frame record and exposing its
 * identifier, length, data bytes, timing and a short OBD-style reading as strings. Each
 * constructor that takes a message type draws the next number from a counter shared by all
 * instances. When a later frame is passed to Refresh_Data, the current bytes move into the
 * previous-byte buffer, and the new bytes and timestamp replace them while the measured rate is
 * updated. This lets B0_dif..B7_dif, PERIOD and FREQ compare successive frames. Formatting follows
 * the VIEW pair of decimal, hex or binary modes, which Convert_ID_DATA_String_to_Value also uses
 * to parse edited text back to numbers.
 */
using System;
using static Valralio.SDM_V2.COMMS.CAN;

namespace Valralio.SDM_V2.DataTypes
{
    public class CAN_Message
    {
        /// <summary>
        /// Shared by all instances and incremented before it is read, so the first typed message
        /// gets index 1.
        /// </summary>
        public static uint message_index = 0;

        /// <summary>
        /// Exactly the six strings Set_Display_Mode accepts; none sets the identifier to binary.
        /// </summary>
        public static string[] display_mode_combos = { "DEC/DEC", "DEC/HEX", "DEC/BIN", "HEX/DEC", "HEX/HEX", "HEX/BIN" };
        

        /// <summary>
        /// DIAG_LOAD frames are shown differently: the ID column carries a load summary, and DLC,
        /// byte columns and change flags stay empty.
        /// </summary>
        public enum CAN_MSG_TYPE { RX,TX,ERROR,DIAG_LOAD };
        public CAN_MSG_TYPE msg_type;
        public int can_port_no;

        public enum DISPLAY_MODE { Decimal,Hexadecimal,Binary};
        /// <summary>
        /// Both modes default to hex, so VIEW reads "HEX/HEX" until it is set.
        /// </summary>
        protected DISPLAY_MODE id_display_mode = DISPLAY_MODE.Hexadecimal;
        protected DISPLAY_MODE data_display_mode = DISPLAY_MODE.Hexadecimal;


        protected CAN_Message_Raw baseMsg = new CAN_Message_Raw();


        /// <summary>
        /// Frames counted since the stopwatch last started or restarted; reset to 0 after each rate
        /// calculation.
        /// </summary>
        private int f_cnt = 0;
        /// <summary>
        /// Last computed rate in frames per second; 0 until enough frames arrive, which keeps FREQ
        /// empty.
        /// </summary>
        private double f_avg = 0.0;
        /// <summary>
        /// Timestamp of the frame before the current one, the reference PERIOD subtracts from.
        /// </summary>
        private ulong prev_timestamp = 0;
        /// <summary>
        /// Total Refresh_Data calls on this message, exposed as CNT.
        /// </summary>
        private uint cnt = 0;
        private bool _is_request = false;
        private bool _is_reply = false;


        /// <summary>
        /// Measures the window over which f_cnt frames arrived; started by the first Refresh_Data
        /// call.
        /// </summary>
        private System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();

        public CAN_Message()
        {

        }

        public CAN_Message(CAN_MSG_TYPE _type, uint _id, byte _dlc, byte[] _databytes)
        {
            CAN_Message.message_index++;
            this.baseMsg.index = message_index;
            this.msg_type = _type;
            this.baseMsg.id = _id;
            // Identifiers above the 11-bit maximum 0x7FF are flagged extended; for example
            // 0x18DAF110 sets the flag and 0x7E8 does not.
            if(_id > 0x7FF) this.baseMsg.extended_id = true;

            this.baseMsg.dlc = _dlc;
            this.baseMsg.bytes = _databytes;
            

        }
        public CAN_Message(CAN_MSG_TYPE _type, uint _id, byte _dlc, byte[] _databytes, ulong _timestamp)
        {
            CAN_Message.message_index++;
            this.baseMsg.index = message_index;
            this.msg_type = _type;
            this.baseMsg.id = _id;
            if (_id > 0x7FF) this.baseMsg.extended_id = true;

            this.baseMsg.dlc = _dlc;
            this.baseMsg.bytes = _databytes;
            this.baseMsg.timestamp = _timestamp;
        }
        public CAN_Message(CAN_MSG_TYPE _type, int can_port, uint _id, byte _dlc, byte[] _databytes, ulong _timestamp)
        {
            CAN_Message.message_index++;
            this.baseMsg.index = message_index;
            this.msg_type = _type;
            this.baseMsg.id = _id;
            if (_id > 0x7FF) this.baseMsg.extended_id = true;
            // A negative port leaves can_port_no at its default of 0.
            if (can_port >= 0) this.can_port_no = can_port;
            this.baseMsg.dlc = _dlc;
            this.baseMsg.bytes = _databytes;
            this.baseMsg.timestamp = _timestamp;
        }
        /// <summary>
        /// Parses decimal text with Convert, which throws on text that is not a number or out of
        /// range, such as "256" for a byte. It writes into the raw record's existing byte array. It
        /// leaves message_index and dlc untouched.
        /// </summary>
        public CAN_Message(string _id, string b0 , string b1, string b2, string b3, string b4, string b5, string b6, string b7)
        {
            this.baseMsg.id = Convert.ToUInt32(_id);
            this.baseMsg.bytes[0] = Convert.ToByte(b0);
            this.baseMsg.bytes[1] = Convert.ToByte(b1);
            this.baseMsg.bytes[2] = Convert.ToByte(b2);
            this.baseMsg.bytes[3] = Convert.ToByte(b3);
            this.baseMsg.bytes[4] = Convert.ToByte(b4);
            this.baseMsg.bytes[5] = Convert.ToByte(b5);
            this.baseMsg.bytes[6] = Convert.ToByte(b6);
            this.baseMsg.bytes[7] = Convert.ToByte(b7);
            


        }


        protected String Get_Display_Mode()
        {
            string val = "";


            switch(id_display_mode)
            {
                case DISPLAY_MODE.Decimal: val = "DEC"; break;
                case DISPLAY_MODE.Hexadecimal: val = "HEX"; break;
                case DISPLAY_MODE.Binary: val = "BIN"; break;
            }
            switch (data_display_mode)
            {
                case DISPLAY_MODE.Decimal: val += "/DEC"; break;
                case DISPLAY_MODE.Hexadecimal: val += "/HEX"; break;
                case DISPLAY_MODE.Binary: val += "/BIN"; break;
            }

            return val;
        }
        protected void Set_Display_Mode(string nval)
        {
            if (nval == "DEC/DEC")
            {
                id_display_mode = DISPLAY_MODE.Decimal;
                data_display_mode = DISPLAY_MODE.Decimal;
            }
            else if (nval == "DEC/HEX")
            {
                id_display_mode = DISPLAY_MODE.Decimal;
                data_display_mode = DISPLAY_MODE.Hexadecimal;
            }
            else if (nval == "DEC/BIN")
            {
                id_display_mode = DISPLAY_MODE.Decimal;
                data_display_mode = DISPLAY_MODE.Binary;
            }
            else if (nval == "HEX/DEC")
            {
                id_display_mode = DISPLAY_MODE.Hexadecimal;
                data_display_mode = DISPLAY_MODE.Decimal;
            }
            else if (nval == "HEX/HEX")
            {
                id_display_mode = DISPLAY_MODE.Hexadecimal;
                data_display_mode = DISPLAY_MODE.Hexadecimal;
            }
            else if (nval == "HEX/BIN")
            {
                id_display_mode = DISPLAY_MODE.Hexadecimal;
                data_display_mode = DISPLAY_MODE.Binary;
            }
        }

        protected string Get_Id()
        {
            // Byte 2 is shown as a percentage and bytes 0 and 1 as two-digit decimals; bytes 3, 7,
            // 45 give "T: 45%, S: 0307".
            if (this.msg_type == CAN_MSG_TYPE.DIAG_LOAD)
                return "T: " + this.baseMsg.bytes[2].ToString() + "%, S: " + this.baseMsg.bytes[0].ToString("00") + this.baseMsg.bytes[1].ToString("00");

            

            switch (id_display_mode)
            {
                case DISPLAY_MODE.Decimal:
                    return this.baseMsg.id.ToString();
                case DISPLAY_MODE.Hexadecimal:
                    // "X" adds no padding, so 0x7E8 shows as "7E8" and 0x5 as "5".
                    return this.baseMsg.id.ToString("X");
                case DISPLAY_MODE.Binary:
                    // The cast selects the Convert.ToString(long, base) overload; 0x7DF gives
                    // "11111011111".
                    return Convert.ToString((long)this.baseMsg.id, 2);
            }
            // Reached only if id_display_mode holds a value outside the three enum members.
            return "DISP ERR";
        }

        protected string Get_Dlc()
        {
            if (this.msg_type == CAN_MSG_TYPE.DIAG_LOAD)
                return "";

            return this.baseMsg.dlc.ToString();
        }

        private string Get_Freq()
        {
            if (f_avg == 0) return "";
            if (double.IsNaN(f_avg)) return "";
            // Rates of 5 or more show as whole numbers and lower rates with one decimal, e.g. 12.6
            // gives "13" and 2.34 gives "2.3".
            if (!(f_avg < 5))
            {
                return Math.Round(f_avg, 0).ToString("F0");
            }
            return Math.Round(f_avg, 1).ToString("F1");
        }

        private string Get_Period()
        {
            // An unchanged timestamp means no earlier frame to compare against, so the column
            // stays blank.
            if (baseMsg.timestamp == prev_timestamp) return "";

            // The difference is divided by 1000 and labelled ms, so timestamps are taken as
            // microseconds; 125000 after 105000 gives "20.00ms". Gaps of 10 seconds or more show
            // nothing.
            double _period = ((double)baseMsg.timestamp - (double)prev_timestamp)/(double)1000;
            if (_period < 10000)
            {
                return _period.ToString("F2") + "ms";
            }
            return "";
        }

        protected string Get_Byte(int byteidx)
        {
            if (this.msg_type == CAN_MSG_TYPE.DIAG_LOAD)
                return "";

            // The index must fall inside both the array and dlc, so with dlc 3 the B3..B7 columns
            // are empty.
            if (byteidx < this.baseMsg.bytes.Length && byteidx < this.baseMsg.dlc)
            {
                switch (data_display_mode)
                {
                    case DISPLAY_MODE.Decimal:
                        return this.baseMsg.bytes[byteidx].ToString();
                    case DISPLAY_MODE.Hexadecimal:
                        return this.baseMsg.bytes[byteidx].ToString("X2");
                    case DISPLAY_MODE.Binary:
                        // Binary output is not padded, so 5 shows as "101".
                        return Convert.ToString((long)this.baseMsg.bytes[byteidx], 2);
                    default:
                        break;
                }
            }
            return "";
        }

        /// <summary>
        /// A byte counts as changed only if it lies inside dlc and both buffers and differs from
        /// its previous value; DIAG_LOAD frames never report changes.
        /// </summary>
        private bool B_dif(int c)
        {
            if (c >= this.baseMsg.dlc) return false;
            if (c >= this.baseMsg.bytes.Length) return false;
            if (c >= this.baseMsg.prev_bytes.Length) return false;
            if (this.baseMsg.bytes[c] == this.baseMsg.prev_bytes[c]) return false;
            if (this.msg_type == CAN_MSG_TYPE.DIAG_LOAD) return false;
            return true;
        }
        /// <summary>
        /// These eight flags let the table highlight each data byte that changed on the last
        /// Refresh_Data.
        /// </summary>
        public bool B0_dif { 
            get 
            {
                return B_dif(0);
            } 
        }
        public bool B1_dif
        {
            get
            {
                return B_dif(1);
            }
        }
        public bool B2_dif
        {
            get
            {
                return B_dif(2);
            }
        }
        public bool B3_dif
        {
            get
            {
                return B_dif(3);
            }
        }
        public bool B4_dif
        {
            get
            {
                return B_dif(4);
            }
        }
        public bool B5_dif
        {
            get
            {
                return B_dif(5);
            }
        }
        public bool B6_dif
        {
            get
            {
                return B_dif(6);
            }
        }
        public bool B7_dif
        {
            get
            {
                return B_dif(7);
            }
        }

        private String request_interpretation()
        {
            if (this.msg_type == CAN_MSG_TYPE.DIAG_LOAD)
            {
                // Bytes 0 and 1 form a big-endian number; 0x01, 0x02 give 258, shown as "S: 0258".
                int session = this.baseMsg.bytes[0] * 256 + this.baseMsg.bytes[1];
                return "S: " + session.ToString("D4") + ", T: " + this.baseMsg.bytes[2].ToString() + "%";
            }
            // Reading REQ sets is_request as a side effect, and nothing here clears it again.
            if (baseMsg.id == 0x6F1 && this.baseMsg.bytes[2] == 0x22)
            {
                this.is_request = true;
                // B3 and B4 follow the data display mode, so in hex 0xF1, 0x90 read "DIAG REQUEST
                // F190".
                return "DIAG REQUEST " + this.B3 + this.B4;
            }
            if (baseMsg.id == 0x6F1 && this.baseMsg.bytes[0] == 0x10)
            {
                this.is_request = true;
                return "Start Diagnostic Session";
            }
            // && binds tighter than ||, so this matches 0x7E0..0x7E2 or the 0x7DF broadcast
            // address.
            if (baseMsg.id >= 0x7E0 && baseMsg.id <= 0x7E2 || baseMsg.id == 0x7DF)
            {
                this.is_request = true;
                string s = "";
                if (baseMsg.id == 0x7DF)
                    s = "Broadcast ";
                else
                    s = "ECU " + (baseMsg.id - 0x7E0 + 1).ToString() + " ";

                // Byte 0 selects the layout: 2 adds mode and one PID, 3 adds a second PID, and any
                // other value leaves only the address prefix.
                if (this.baseMsg.bytes[0] == 0x02)
                {
                    s += "Mode " + baseMsg.bytes[1].ToString("X02") + " PID " + baseMsg.bytes[2].ToString("X02");
                }
                else if (this.baseMsg.bytes[0] == 0x03)
                {
                    s += "Mode " + baseMsg.bytes[1].ToString("X02") + " PID " + baseMsg.bytes[2].ToString("X02") + " PID " + baseMsg.bytes[3].ToString("X02");
                }
                return s;
            }
            return "";
        }
        private String reply_interpretation()
        {
            if ((this.baseMsg.id >= 0x7E8) && (this.baseMsg.id <= 0x7EA))
            {
                string s = "";
                // The mode is byte 1 minus 0x40; for 0x41 the PID byte is appended through the
                // OBD_PID enum, so a defined value shows its name. 0x49 instead gives "Mode 09".
                if (this.baseMsg.bytes[1] - 0x40 == 0x01)
                    s = "From ECU " + (baseMsg.id - 0x7E8 + 1).ToString() + " Mode " + (Valralio.SDM_V2.COMMS.CAN.OBD_PID)this.baseMsg.bytes[2];
                else
                    s = "From ECU " + (baseMsg.id - 0x7E8 + 1).ToString() + " Mode " + (baseMsg.bytes[1] - 0x40).ToString("X2") + " PID " + this.baseMsg.bytes[2].ToString("X02");


                if (this.baseMsg.bytes[0] == 0x03)
                {
                    s += " Value " + this.baseMsg.bytes[3].ToString("X02");
                    this.is_reply = true;
                    return s;
                }
                else if (this.baseMsg.bytes[0] == 0x04)
                {
                    // Two value bytes combine big-endian; 0x1A, 0xF8 give "1AF8".
                    s += " Value " + ((this.baseMsg.bytes[3]*256 + this.baseMsg.bytes[4]).ToString("X2"));
                    this.is_reply = true;
                    return s;
                }

                // Replies with other lengths are still marked as replies, but their text is
                // discarded and an empty string is returned.
                this.is_reply = true;
                return "";

            }
            // 0x6F1 is the request address above, so its frames stop here before the 0x62 check.
            if(this.baseMsg.id == 0x6F1)
            {
                return "";
            }
            // 0x62 is the 0x22 request byte plus 0x40, matching the reply-mode offset above; the
            // length test guards the index.
            if ((this.baseMsg.bytes.Length > 2) && (this.baseMsg.bytes[2] == 0x62))
            {
                this.is_reply = true;
                return "DIAG REPLY " + this.B3 + this.B4;
            }
            return "";
        }
        public override string ToString()
        {
            // Joins the ID with each byte in the current modes; id 0x123, dlc 2, bytes 0x01 0xAB
            // in HEX/HEX give "123::01::AB". A dlc of 0 or above 8 falls to the default.
            switch(this.baseMsg.dlc)
            {
                case 1: return this.ID + "::"+ this.B0;
                case 2: return this.ID + "::" + this.B0 + "::" + this.B1;
                case 3: return this.ID + "::" + this.B0 + "::" + this.B1+ "::" + this.B2;
                case 4: return this.ID + "::" + this.B0 + "::" + this.B1+ "::" + this.B2+"::"+ this.B3;
                case 5: return this.ID + "::" + this.B0 + "::" + this.B1+ "::" + this.B2+"::"+ this.B3+ "::"+ this.B4;
                case 6: return this.ID + "::" + this.B0 + "::" + this.B1+ "::" + this.B2+"::"+ this.B3+ "::"+ this.B4+ "::"+this.B5;
                case 7: return this.ID + "::" + this.B0 + "::" + this.B1+ "::" + this.B2+"::"+ this.B3+ "::"+ this.B4+ "::"+this.B5 + "::"+ this.B6;
                case 8: return this.ID + "::" + this.B0 + "::" + this.B1+ "::" + this.B2+"::"+ this.B3+ "::"+ this.B4+ "::"+this.B5 + "::"+ this.B6+ "::"+ this.B7;
                default: return "HElP";
            }
        }

        public ulong Refresh_Data(CAN_Message nmsg)
        {
            // Bytes are replaced only when the lengths match; a frame of another length still
            // updates timing and counts. Array.Copy throws unless prev_bytes and nmsg.bytes hold
            // at least dlc bytes.
            if (nmsg.dlc == this.baseMsg.dlc)
            {
                Array.Copy(this.baseMsg.bytes, 0, this.baseMsg.prev_bytes, 0, this.baseMsg.dlc);
                Array.Copy(nmsg.bytes, 0, this.baseMsg.bytes, 0, this.baseMsg.dlc);
            }

            // The first call counts its own frame and then starts the stopwatch, so the window
            // opens at that frame.
            f_cnt++;
            if (!sw.IsRunning)
            {
                sw.Start();
            }
            else
            {
                // A rate is taken after 20 frames within at least 1 s, or 5 frames within at least
                // 2 s. For example, 50 frames in 1000 ms give 50, and 6 frames in 2400 ms give
                // 2.5. Fewer than 5 frames never produce a rate.
                if (f_cnt >= 20 && sw.ElapsedMilliseconds >= 1000 || f_cnt >= 5 && sw.ElapsedMilliseconds >= 2000)
                {
                    this.f_avg = 1000.0 * f_cnt / sw.ElapsedMilliseconds;
                    sw.Restart();
                    f_cnt = 0;
                }
            }

            // A repeated timestamp leaves prev_timestamp alone, so PERIOD keeps showing the last
            // real gap.
            if(this.baseMsg.timestamp != nmsg.timestamp)
            {
                prev_timestamp = this.baseMsg.timestamp;
                this.baseMsg.timestamp = nmsg.timestamp;
            }

            this.cnt++;
            
            // Returns the older of the two timestamps after the shift, or the unchanged one if
            // nothing shifted.
            return prev_timestamp;
            
        }

        /// <summary>
        /// Turns text typed into an ID or data cell into a number using the given mode; text that
        /// fails to parse returns prev_val unchanged.
        /// </summary>
        protected uint Convert_ID_DATA_String_to_Value(string nval, uint prev_val, DISPLAY_MODE i_display_mode)
        {
            uint nv4;
            switch (i_display_mode)
            {
                case DISPLAY_MODE.Decimal:
                    // Every "F" is removed, not only the first; with prev_val 100, "F5" gives 105.
                    if (nval.StartsWith("F"))
                    {
                        uint nv8 = prev_val;
                        nval = nval.Replace("F", "");
                        if (uint.TryParse(nval, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out nv8)) prev_val += nv8;
                        break;
                    }
                    // Every "$" is removed, then the rest is subtracted; with prev_val 100, "$3"
                    // gives 97.
                    if (nval.StartsWith("$"))
                    {
                        uint fval = prev_val;
                        nval = nval.Replace("$", "");
                        if (uint.TryParse(nval, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out fval)) prev_val -= fval;
                        break;
                    }
                    // Plain digits replace the old value outright.
                    if (uint.TryParse(nval, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out nv4)) prev_val = nv4;
                    break;
                case DISPLAY_MODE.Hexadecimal:
                    // The "HEX" tag is removed before the "F"/"$" check, and a "0x" prefix only
                    // after it, so "0xF5" is the value 0xF5 (245) while "F5" adds 5.
                    nval = nval.Replace("HEX", "").Trim();
                    // In hex mode a typed value that starts with F, such as "FF", is treated as
                    // an increment. Replace then leaves an empty string, which fails to parse, so
                    // "FF" changes nothing; "0xFF" sets 0xFF.
                    if (nval.StartsWith("F"))
                    {
                        uint nv7 = prev_val;
                        nval = nval.Replace("F", "");
                        if (uint.TryParse(nval, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out nv7)) prev_val += nv7;
                        break;
                    }
                    if (nval.StartsWith("$"))
                    {
                        uint fval = prev_val;
                        nval = nval.Replace("$", "");
                        if (uint.TryParse(nval, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out fval)) prev_val -= fval;
                        break;
                    }
                    if (nval.StartsWith("0x")) nval = nval.Replace("0x", "");

                    // The start value of nv is overwritten by TryParse, and prev_val changes only
                    // when parsing succeeds.
                    uint nv = this.baseMsg.id;
                    if (uint.TryParse(nval, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out nv)) prev_val = nv;
                    break;
                case DISPLAY_MODE.Binary:
                    try
                    {
                        // "1010" gives 10; text that Convert rejects throws, the exception is
                        // swallowed, and prev_val is returned.
                        prev_val = Convert.ToUInt32(nval, 2);
                    }
                    catch(Exception)
                    {

                    }
                    break;
            }
            return prev_val;

        }

        /// <summary>
        /// Lets a caller seed the reference timestamp that PERIOD measures from.
        /// </summary>
        public void Set_Prev_Timestamp(ulong _prev_timestamp)
        {
            prev_timestamp = _prev_timestamp;
        }

        public uint IDX { get { return this.baseMsg.index; } }
        public string VIEW { get { return this.Get_Display_Mode(); } set { this.Set_Display_Mode(value); } } // DEC/HEX, HEX/HEX, etc)
        public string ID { get { return this.Get_Id(); } }
        public string DLC { get { return this.Get_Dlc(); } }
        public string B0 { get { return this.Get_Byte(0); } }
        public string B1 { get { return this.Get_Byte(1); } }
        public string B2 { get { return this.Get_Byte(2); } }
        public string B3 { get { return this.Get_Byte(3); } }
        public string B4 { get { return this.Get_Byte(4); } }
        public string B5 { get { return this.Get_Byte(5); } }
        public string B6 { get { return this.Get_Byte(6); } }
        public string B7 { get { return this.Get_Byte(7); } }
        public string FREQ { get { return this.Get_Freq(); } }
        public string PERIOD { get { return this.Get_Period(); } }
        /// <summary>
        /// Timestamp divided by 1000 and rounded to one decimal; 1234567 gives 1234.6.
        /// </summary>
        public double TIME_ms { get { return Math.Round((double)(this.baseMsg.timestamp) / 1000, 1); } }
        public string TIME_INFO { get { return (this.TIME_ms).ToString("F1") + "ms / " + this.PERIOD; } }
        public uint CNT { get { return this.cnt; } }
        public bool is_request { get { return _is_request; } set { _is_request = value; } }
        public bool is_reply { get { return _is_reply; } set { _is_reply = value; } }
        /// <summary>
        /// Both getters can set is_request or is_reply while building their text.
        /// </summary>
        public string REQ {  get {return this.request_interpretation(); } }
        public string RESP {  get{ return this.reply_interpretation(); } }

        public uint id { get { return this.baseMsg.id;}}
        public byte dlc { get { return this.baseMsg.dlc;} }
        /// <summary>
        /// Returns the record's own array, so changes through it alter this message's bytes.
        /// </summary>
        public byte[] bytes { get { return this.baseMsg.bytes; } }

        public bool extended_id { get { return this.baseMsg.extended_id; } }

        public ulong timestamp { get { return this.baseMsg.timestamp; } }


    }
}
