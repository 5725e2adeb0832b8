/*
 * Parses one UBX frame, given without its sync bytes, into class, ID, payload and checksum fields,
 * and formats it as a text line. The constructor reads the header and payload, then calls
 * Calculate_Checksum to set valid_checksum, and Msg_Info builds its text from those fields.
 */
using System;

namespace Valralio.SDM_V2
{
    public class UBX_Msg
    {
     
        public enum CLASS
        {
            ACK = 0x05,//acknowledgment
            CFG = 0x06,//configuration
            UPD = 0x09,
            MON = 0x0A
        };

        /// <summary>
        /// IDs repeat across classes (ACK_NAK and CFG_PORT are both 0x00), so an ID has meaning
        /// only together with its CLASS value.
        /// </summary>
        public enum ID
        {
            ACK_NAK = 0x00,
            ACK_ACK = 0x01,
            CFG_PORT = 0x00,
            CFG_RST = 0x04,
            UPD_AUTHREAD = 0x20,
            UPD_CERASE = 0x16,
            UPD_CRC = 0x0D,
            UPD_DOWNL = 0x01,
            UPD_ERASE = 0x0B,
            UPD_FLDET = 0x08,
            UPD_FLWRI = 0x0C,
            UPD_IDEN = 0x06,
            UPD_QSIZE = 9,
            UPD_RBOOT = 0x0E,
            UPD_SAFE = 7,
            UPD_SETQ = 0x0F,
            UPD_UPLOAD = 2,
            UPD_FIS = 0x19,
            UPD_IMG = 0x1A,
            UPD_AUTHWRITE=0x21,
            UPD_ROM = 0x25,
            MON_VER=0x04
        }

        public byte msg_class;
        public byte msg_id;
        public ushort msg_payload_length;
        public byte[] payload;
        public byte cksA;
        public byte cksB;
        public bool valid_checksum;
        /// <summary>
        /// Expects class, ID, two length bytes, payload, then two checksum bytes; with null or
        /// fewer than 8 bytes every field keeps its default, so payload stays null and
        /// valid_checksum false.
        /// </summary>
        public UBX_Msg(byte[] raw_data)
        {
            if (raw_data != null && raw_data.Length >= 8)
            {
                msg_class = raw_data[0];
                msg_id = raw_data[1];
                // Little-endian: bytes 0x10, 0x01 give 0x0110 = 272.
                msg_payload_length = (ushort)(raw_data[2] + raw_data[3] * 256);
                // The checksum is always read from the last two bytes, whatever the length field
                // says.
                cksA= raw_data[raw_data.Length - 2];
                cksB= raw_data[raw_data.Length - 1];

                // The 6 covers the header, length and checksum bytes; when the data is too short
                // the payload stays empty, yet the checksum still includes the declared length.
                if (raw_data.Length - 6 >= msg_payload_length)
                {
                    payload = new byte[msg_payload_length];
                    Array.Copy(raw_data, 4, payload, 0, msg_payload_length);
                }
                else
                    payload = new byte[0];

                byte cal_cksA, cal_cksB;
                Calculate_Checksum(msg_class, msg_id, msg_payload_length, payload, out cal_cksA, out cal_cksB);

                if (cal_cksA == cksA && cal_cksB == cksB)
                    valid_checksum = true;
                else
                    valid_checksum = false;
            }
        }


        /// <summary>
        /// 8-bit Fletcher sum: A adds each byte, B adds each running A, both wrapping at 256; bytes
        /// 05 01 02 00 0E 8A give A=0x98, B=0xC1.
        /// </summary>
        static public void Calculate_Checksum( byte _class, byte _id,  ushort payload_length, byte[] payload, out byte cksA, out byte cksB)
        {
            cksA = (byte)0;
            cksB = (byte)0;
            cksA = (byte)(cksA + _class);
            cksB = (byte)(cksB + cksA);
            cksA = (byte)(cksA + _id);
            cksB = (byte)(cksB + cksA);
            cksA = (byte)(cksA + (payload_length & 0xFF));
            cksB = (byte)(cksB + cksA);
            cksA = (byte)(cksA + ((payload_length >> 8) & 0xFF));
            cksB = (byte)(cksB + cksA);

            for (int i = 0; i < payload.Length; i++)
            {
                cksA = (byte)(cksA + payload[i]);
                cksB = (byte)(cksB + cksA);
            }
        }

        public string Msg_Info()
        {
           string ret= "";
           if (valid_checksum == false)
           {
               ret += " --> Invalid Checksum... ";
           }

           if (msg_class == (byte)CLASS.ACK)
           {
              if (msg_id == (byte)ID.ACK_NAK)
                 ret += "CLass: ACK, ID: ACK_NAK";
              else if (msg_id == (byte)ID.ACK_ACK)
                 ret += "CLass: ACK, ID: ACK_ACK";
           }
           else
             ret += msg_class.ToString("X2") + "," + msg_id.ToString("X2") + ", Payload Length: " + msg_payload_length.ToString();

           // The payload.Length bound keeps a short or null payload from being read past its end.
           if(msg_payload_length<32)
           { 
                for (int i = 0; i < msg_payload_length && i < payload.Length; i++)
                {
                    ret += "," + payload[i].ToString("X2");
                }
           }
           return ret;
        }
    }//end class
}
