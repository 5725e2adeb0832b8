using System;
using System.Data;
using System.Windows.Forms;
using System.Xml.Serialization;

//This class_object supports basic configuration of a math channel for VALRALIOControl



namespace Valralio.DataTypes_v1
{
    // Equation_Parser will use this to add to its dictionary of data types that it understands
    [Serializable]
    public class MATH_Channel : Data_Item
    {
        // Parameters (operators) for the math equation are a fixed order and length
        public byte[] op = new byte[6];			// operators for up to 6 terms in an equation

        // To understand 12 bit word decoding
        // First 4 bits are a flag to indicate internal or external data reference 
        // Internal is the VALRALIO_PROC (PCM) data id (which data acquired by the PCM)
        //		The flags for PCM data sourcek a hexadecimal 0-3 (binary 00-11)
        // External is typically indexed within the HCPU which determines what data is presented back
        //		The flags for ICP data sourcek a hexadecimal 4-7 (binary 01-11)
        // The PCM will not understand external requests, and vice versa, 
        // The remaining 12 bit give about 4096 possibilities for data id within a device (PCM or HCPU)
        // For VALRALIOControl translation:
        //		1) PCM data source flags are translated into a full uint16 by prepending 0000 in the MSB of 12 bit
        //		2) ICP data sources flags are de-incremented by 4 then translated into a full uint16 by prepending 0000 in the MSB of 12 bit
        // Reverse process is applied for Sends to each device (ICP and PCM) by VALRALIOControl
        public ushort[] opsrc = new ushort[12];         // 2 source of data for each operator

        /// <summary>
        /// Empty text when the channel is disabled or every operator is zero.
        /// </summary>
        public string EQUATION
        {
            get
            {
                return Build_Equation_String();
            }
        }


        public MATH_Channel()
        {  
            dtype = Domain.DTYPEV1.MATH;
        }
        
        /// <summary>
        /// Copies the arrays element by element, so the two channels never share op or opsrc.
        /// </summary>
        public void Deep_Copy(MATH_Channel otherinput)
        {
            enabled = otherinput.enabled;
            function = otherinput.function;
            label = otherinput.label;
            internal_units = otherinput.internal_units;
            display_units = otherinput.display_units;
            limit_low = otherinput.limit_low;
            limit_high = otherinput.limit_high;
            gauge_low = otherinput.gauge_low;
            gauge_mid = otherinput.gauge_mid;
            gauge_high = otherinput.gauge_high;
            review_min = otherinput.review_min;
            review_max = otherinput.review_max;
            for(int i = 0; i < 6; i++)
                op[i] = otherinput.op[i];
            for (int i = 0; i < 12; i++)
                opsrc[i] = otherinput.opsrc[i];
        }
        
        /// <summary>
        /// Expects at least 48 bytes; an index past the end throws. Bytes 0-11 become the label one
        /// byte per char, without any text decoding.
        /// </summary>
        public void Build_Item_From_Raw_Data(byte[] raw)
        {
            // decompress the raw settings stored in 48 bytes (including two bytes in the server).
            char[] cc = new char[12];
            cc[0] = (char)raw[0];
            cc[1] = (char)raw[1];
            cc[2] = (char)raw[2];
            cc[3] = (char)raw[3];
            cc[4] = (char)raw[4];
            cc[5] = (char)raw[5];
            cc[6] = (char)raw[6];
            cc[7] = (char)raw[7];
            cc[8] = (char)raw[8];
            cc[9] = (char)raw[9];
            cc[10] = (char)raw[10];
            cc[11] = (char)raw[11];
            label = new string(cc);
            // Null bytes become spaces before trimming, so both null and space padding are
            // removed.
            label = label.Replace('\0', ' ').Trim();		// take off padding if any	

            enabled = raw[12];
            function = raw[13];
            internal_units = raw[14];
            display_units = raw[15];

            // Each operator takes 5 bytes starting at 16: an op byte, then two big-or-little
            // source words as TwoBytesToUShort orders them. For example, i = 2 uses op byte 26 and
            // sources at 27-28 and 29-30; i = 5 ends at byte 45.
            for (int i = 0; i < 6; i++)
            {
                op[i] = raw[16 + 5 * i];                    //(bytes 16 - 39 ) 

                opsrc[2 * i] = Data_Item.TwoBytesToUShort(raw[17 + 5 * i], raw[18 + 5 * i]);
                // A value of 4000 or more is taken as an ICP source and brought back to its plain
                // id, e.g. 4025 reads as 25.
                if (opsrc[2 * i] >= 4000) 
                    opsrc[2 * i] -= 4000;   // remove the ICP source bias
                
                opsrc[2 * i + 1] = Data_Item.TwoBytesToUShort(raw[19 + 5 * i], raw[20 + 5 * i]);
                if (opsrc[2 * i + 1] >= 4000) 
                    opsrc[2 * i + 1] -= 4000;   // remove the ICP source bias
            }

            Verify_Settings();
        }

        /// <summary>
        /// Fills bytes 0-47 of the caller's array, which must hold at least 48 bytes. ICP sources
        /// are biased only in the bytes written, so opsrc keeps the plain ids after this call.
        /// </summary>
        public void Get_Item_In_Raw_Format(ref byte[] raw)
        {
            Verify_Settings();

            try
            {
                // go through byte by byte and make sure you get what's intended byte by byte!!
                byte[] ascii_label = System.Text.Encoding.ASCII.GetBytes(label);
                // Labels longer than 12 ASCII bytes are cut to 12; shorter ones are padded with
                // spaces, not nulls.
                for (int i = 0; i < 12; i++)
                {
                    if (i < ascii_label.Length)
                        raw[i] = ascii_label[i];
                    else
                        raw[i] = 0x20;	            // kill all other bytes with ' ' spaces	
                }
            }
            catch (Exception)
            {   // default to space characters in the event we cannot write the label 
                // On failure the label bytes are blanked and the exception is rethrown, so bytes
                // 12-47 are left as they were.
                raw[0] = 0x20;
                raw[1] = 0x20;
                raw[2] = 0x20;
                raw[3] = 0x20;
                raw[4] = 0x20;
                raw[5] = 0x20;
                raw[6] = 0x20;
                raw[7] = 0x20;
                raw[8] = 0x20;
                raw[9] = 0x20;
                raw[10] = 0x20;
                raw[11] = 0x20;
                throw; // rethrow to give the UI a nudge that a problem occurred
            }

            // write all of the remaining data, we are guaranteed success from now on to return at least a valid array
            raw[12] = enabled;
            raw[13] = function;
            raw[14] = internal_units;
            raw[15] = display_units;

            for (int i = 0; i < 6; i++)
            {
                raw[16 + 5 * i] = op[i];		        // hex 0-6.  Zero means no Data.   

                // Sources from an ICP get a bias added before sending
                int unit_group = 0;
                int unit_desig = 0;
                ushort src0 = opsrc[2 * i];
                ushort src1 = opsrc[2 * i + 1];

                // Only the low three bits pick which operands can be ICP sources: 1 checks both, 2
                // only the second, 3 only the first. Other values send the sources unbiased.
                switch (op[i] & 7) 
                {
                case 1:
                    //operand_0 is ICP source...bias it
                    Get_Data_Item_Units(opsrc[i * 2], out unit_group, out unit_desig);                         // group 100-199 are ICP data sources...
                    // Group 100 or above marks an ICP source, e.g. id 25 is sent as 4025, which
                    // the reader turns back into 25.
                    if (unit_group >= 100) src0 += 4000;

                    Get_Data_Item_Units(opsrc[2 * i + 1], out unit_group, out unit_desig);                         // group 100-199 are ICP data sources...
                    if (unit_group >= 100) src1 += 4000;
                    break;
                case 2:
                    Get_Data_Item_Units(opsrc[2 * i + 1], out unit_group, out unit_desig);                        // group 100-199 are ICP data sources...
                    if (unit_group >= 100) src1 += 4000;
                    break;
                case 3:
                    Get_Data_Item_Units(opsrc[2 * i], out unit_group, out unit_desig);                         // group 100-199 are ICP data sources...
                    if (unit_group >= 100) src0 += 4000;
                    break;
                }

                Data_Item.TwoBytesFromUShort(src0, out raw[17 + 5 * i], out raw[18 + 5 * i]);
                Data_Item.TwoBytesFromUShort(src1, out raw[19 + 5 * i], out raw[20 + 5 * i]);
            }

            // reference_idx goes high byte first, e.g. 0x0123 gives 0x01 then 0x23.
            // Build_Item_From_Raw_Data does not read these two bytes back.
            raw[46] = (byte)(reference_idx >> 8);
            raw[47] = (byte)(reference_idx & 0xFF);
        }

        private string Build_Equation_String()
        {
            // Count expcted number of terms
            if (enabled == 1)
            {
                int nterms = 0;
                for (int i = 0; i < 6; i++)
                {
                    // A zero operator means no data, so only non-zero operators count as terms.
                    if (op[i] > 0) nterms++;
                }

                // return empty if no terms
                if (nterms == 0) return ("");

                // The parser gets this channel's log buffer before building, so its messages go to
                // this channel's log.
                MATH_Equation_Parser.Set_LogBuffer(ref RefLogBuffer);
                return (MATH_Equation_Parser.Build_Equation_String(this));
            }

            return ("");
        }
    
        public void Verify_Settings()
        {
            // not implemented
        }
    }
}
