/*
 * Holds the settings of one transmitted CAN frame with eight data slots, converts them to and from
 * a raw byte layout of at least 44 bytes, and draws them as a strip of byte cells for display.
 * Each slot is either a fixed byte or a parameter looked up by reference index in the shared
 * logBuffer list, with mask, shift, byte offset, endianness and 32-bit flags.
 * Build_Item_From_Raw_Data fills the fields from raw bytes and Get_Item_In_Raw_Format writes them
 * back at the same positions, and both end by calling Verify_Settings. The drawing and the 32-bit
 * flags in the writer read logBuffer, so it must be set through the constructor or
 * Set_Ref_Logbuffer before they run while any slot is a parameter.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Valralio.DataTypes_v1 {
    /// <summary>
    /// Every per-slot array has eight entries indexed by slot number 0 to 7, and the same index
    /// picks the slot's fill and text color from color_circle and brush_circle.
    /// </summary>
    public class CAN_TX_Message {

        //System
        public byte port;


        //Setup
        public uint id;
        /// <summary>
        /// Parallel to ticks_5ms_values by index: the label at position n belongs to the tick count
        /// at position n, which is how Get_Frequency_Value picks a label.
        /// </summary>
        public  static string[] frequency_options = { "As Fast as Possible", "20 ms", "50 ms", "100 ms", "500 ms", "1 s", "2 s" };
        /// <summary>
        /// Compared against frequency_10ms, so the stored byte must equal one of these entries to
        /// show a label.
        /// </summary>
        public  static byte[] ticks_5ms_values = { 2, 4, 10, 20, 100, 200, 255 };
        public static string[] dlc_options = { "1", "2", "3", "4", "5", "6", "7", "8" };
        public static string[] offset_options = { "Byte 0", "Byte 1", "Byte 2", "Byte 3", "Byte 4", "Byte 5", "Byte 6", "Byte 7" };
        /// <summary>
        /// Bit 0 of raw[4], added to the shifted port when writing, so the round trip assumes 0 or
        /// 1.
        /// </summary>
        public byte enabled = 1;
        /// <summary>
        /// The default 10 sits at index 2 of ticks_5ms_values, so a new message shows "50 ms".
        /// </summary>
        public byte frequency_10ms = 10;
        /// <summary>
        /// Copied from and to raw[6] unchanged, with no range check against the eight dlc_options
        /// entries.
        /// </summary>
        public byte dlc = 8;

        //Data Item parameters
        public byte[] is_fixed = { 1,1,1,1,1,1,1,1};
        /// <summary>
        /// Used only for slots whose is_fixed entry is 1, and stored at raw byte 12 + 4 * slot.
        /// </summary>
        public byte[] fixed_value = new byte[8];
        /// <summary>
        /// A 9-bit reference index: the low 8 bits go to raw byte 12 + 4 * slot and bit 8 to bit
        /// "slot" of raw[11], so a round trip keeps values 0 to 511.
        /// </summary>
        public ushort[] parameter = new ushort[8];
        /// <summary>
        /// Defaults to all sixteen bits set; stored big-endian in the two bytes after the slot's
        /// value byte.
        /// </summary>
        public ushort[] mask = { 65535, 65535, 65535, 65535, 65535, 65535, 65535, 65535 };
        /// <summary>
        /// Packed into the low five bits of the slot's fourth byte, so only 0 to 31 survive a round
        /// trip.
        /// </summary>
        public int[] shift = new int[8];
        /// <summary>
        /// Start byte of the slot in the frame, defaulting to slot i at byte i; packed into the top
        /// three bits of the same byte as shift, so 0 to 7.
        /// </summary>
        public byte[] offset = { 0, 1, 2, 3, 4, 5, 6, 7 };
        public byte[] is_little_endian = new byte[8];
        /// <summary>
        /// Set only by the parser; the writer rebuilds raw[9] from logBuffer instead of reading
        /// this array.
        /// </summary>
        public byte[] is_32bit = new byte[8];


        //Visualization
        public string ID_hex { get { return id.ToString("X4"); } }
        public string DLC { get { return dlc.ToString(); } }
        /// <summary>
        /// Builds a new labelled bitmap on every read.
        /// </summary>
        public Bitmap VISUAL { get {  return Get_Visual_Bitmap(true); } }
        /// <summary>
        /// Reading this can change frequency_10ms, as Get_Frequency_Value resets unknown values.
        /// </summary>
        public string FREQUENCY { get { return Get_Frequency_Value(); } }
        private static Color[] color_circle = { Color.Red, Color.Orange, Color.Yellow, Color.GreenYellow, Color.Green, Color.Cyan, Color.Blue, Color.Purple };
        private static Color[] brush_circle = { Color.White, Color.Black, Color.Black, Color.Black, Color.White, Color.Black, Color.White, Color.White };


        //Logger
        public List<object> logBuffer;            //Copy of the reference to access conversion information during visual drawing



        #region CONSTRUCTORS

        public CAN_TX_Message() { }
        /// <summary>
        /// Keeps the caller's list reference, so items added to that list later are seen by the
        /// drawing and the writer.
        /// </summary>
        public CAN_TX_Message(ref List<object> _logBuffer) {
            logBuffer = _logBuffer;
        }
        public void Set_Ref_Logbuffer(ref List<object> _logBuffer) {
            logBuffer = _logBuffer;
        }

        #endregion
        #region VISUAL

        /// <summary>
        /// Draws eight equal cells, one per frame byte, and overlays a colored block for each slot;
        /// with labels a cell is 48 pixels, giving a 386 by 14 bitmap with a one-pixel margin.
        /// </summary>
        private Bitmap Get_Visual_Bitmap(bool draw_labels) {
            int cell_w = draw_labels ? 48 : 32;
            int w = 8 * cell_w + 2;
            // Both branches give 14, so only the cell width depends on draw_labels.
            int h = (int)(draw_labels ? 14 : 14);
            Bitmap im = new Bitmap(w, h);
            using (Graphics gr = Graphics.FromImage(im)) {
                gr.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

                //Get valralio colors
                var skin = DevExpress.Skins.CommonSkins.GetSkin(DevExpress.LookAndFeel.UserLookAndFeel.Default);
                DevExpress.Skins.SkinElement textElement = skin[DevExpress.Skins.CommonSkins.SkinLabel];
                var skinTextColor = skin.Colors[DevExpress.Skins.CommonSkins.ControlText];
                skin.TranslateColor(skinTextColor);

                //Draw rectangle
                Rectangle rectangle_visual = new Rectangle(1, 1, (int)(8 * cell_w), h - 2);
                using (Pen blackPen = new Pen(Color.Gray, 1)) {
                    gr.DrawRectangle(blackPen, rectangle_visual);
                    for (int i = 1; i < 8; i++) {
                        // Divider after each of the first seven cells; with 48-pixel cells they
                        // fall at x = 49, 97 and so on.
                        gr.DrawLine(blackPen, i * cell_w + 1, 1, i * cell_w + 1, h);
                    }
                }

                //Draw
                for (int i = 0; i < 8; i++) {
                    int idx;
                    int used_bytes;
                    bool is_little_endian;
                    string label = Get_DataItem_Visual_Color(i, out idx, out used_bytes, out is_little_endian);
                    // "?" marks a parameter slot with no matching item in logBuffer, which is
                    // skipped and draws nothing.
                    if (label != "?") {
                        //Draw squared
                        Rectangle rect = new Rectangle(idx * cell_w + 1, 1, used_bytes * cell_w, h - 2);
                        using (SolidBrush myBrush = new SolidBrush(Color.FromArgb(160, (Color)color_circle[i]))) {
                            gr.FillRectangle(myBrush, rect);
                        }

                        //Draw text
                        StringFormat sf = new StringFormat();
                        sf.Alignment = StringAlignment.Center;
                        sf.LineAlignment = StringAlignment.Center;
                        // The text box reaches 3 pixels left of the block and 5 past its right
                        // edge so a label slightly wider than the block stays centered on it.
                        Rectangle text_rect = new Rectangle(idx * cell_w - 3, 2, used_bytes * cell_w + 8, 12);
                        SolidBrush myBrushText = new SolidBrush(Color.FromArgb(192, (Color)brush_circle[i]));
                        gr.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                        gr.DrawString(label, new Font("Arial", (float)(8.0), FontStyle.Regular), myBrushText, text_rect, sf);

                        //Draw more bytes
                        if (used_bytes > 1) {
                            int byteavalue;
                            int bytebvalue;
                            if (!is_little_endian) {
                                byteavalue = idx;
                                bytebvalue = idx + used_bytes - 1;

                            } else {
                                byteavalue = idx + used_bytes - 1;
                                bytebvalue = idx;
                            }
                            StringFormat sfplus = new StringFormat();
                            sfplus.Alignment = StringAlignment.Center;
                            sfplus.LineAlignment = StringAlignment.Center;
                            SolidBrush myBrushplusText = new SolidBrush(Color.FromArgb(192, (Color)brush_circle[i]));
                            gr.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                            if (byteavalue > bytebvalue) {
                                Rectangle rect_plus = new Rectangle(byteavalue * cell_w + 1, 2, cell_w / 6, h - 2);
                                Rectangle rect_plusb = new Rectangle(bytebvalue * cell_w + 2, 2, cell_w / 6, h - 2);
                                gr.DrawString("C", new Font("Arial", (float)(7.0), FontStyle.Regular), myBrushplusText, rect_plusb, sfplus);
                            } else {
                                Rectangle rect_plus = new Rectangle(byteavalue * cell_w + 2, 2, cell_w / 6, h - 2);
                                Rectangle rect_plusb = new Rectangle(bytebvalue * cell_w + 1, 2, cell_w / 6, h - 2);
                                gr.DrawString("B", new Font("Arial", (float)(7.0), FontStyle.Regular), myBrushplusText, rect_plus, sfplus);

                            }
                        }
                    }
                }
            }
            return im;
        }
        /// <summary>
        /// Returns the slot's label and, through the out values, where its block starts, how many
        /// bytes it covers and its byte order.
        /// </summary>
        private string Get_DataItem_Visual_Color(int idx, out int start_idx, out int used_bytes, out bool little_endian) {

            // A fixed slot skips the logBuffer search and covers one byte at its offset.
            byte fix = is_fixed[idx];
            if (fix == 0) {
                // Linear search for the first item whose reference_idx equals the slot's
                // parameter; every entry is cast to Data_Item, so the list must hold only that
                // type.
                for (int i = 0; i < logBuffer.Count; i++) {
                    if (((Data_Item)logBuffer[i]).reference_idx == parameter[idx]) {
                        start_idx = offset[idx];
                        // An item with internal_units of 100 or more is drawn over 4 bytes,
                        // anything lower over 2.
                        if (((Data_Item)logBuffer[i]).internal_units >= 100) { used_bytes = 4; }
                        else { used_bytes = 2; }
                        if (is_little_endian[idx] == 1) { little_endian = true; }
                        else { little_endian = false; }
                        return ((Data_Item)logBuffer[i]).label;

                    }
                }

                // Start 8 and zero bytes put the block outside the strip; the caller also skips it
                // because of the "?" label.
                start_idx = 8;
                used_bytes = 0;
                little_endian = false;
                return ("?");
            }
            start_idx = offset[idx];
            used_bytes = 1;
            little_endian = false;
            // Two upper-case hex digits, so a fixed value of 0x3A shows "3A".
            return fixed_value[idx].ToString("X2");

        }
        private string Get_Frequency_Value() {
            // Finds the stored tick count in ticks_5ms_values; a value of 20 is at index 3 and
            // returns "100 ms".
            int f = Array.IndexOf(ticks_5ms_values, frequency_10ms);
            if (f >= 0 && f < frequency_options.Count()) {
                return frequency_options[f];
            }
            // An unknown count, such as one read from raw data, is overwritten with the default
            // 10, whose label "50 ms" is then returned.
            frequency_10ms = 10;
            return frequency_options[Array.IndexOf(ticks_5ms_values, frequency_10ms)];
        }

        #endregion
        #region BUILDING

        /// <summary>
        /// Reads a buffer of at least 44 bytes: bytes 0 to 11 hold setup and flags, then each slot
        /// n uses the four bytes from 12 + 4 * n for value or low parameter byte, mask high, mask
        /// low and packed offset and shift.
        /// </summary>
        public void Build_Item_From_Raw_Data(byte[] raw) {

            //Setup
            id = (uint)(raw[0] * 0x1000000 + raw[1] * 0x10000 + raw[2] * 0x100 + raw[3]);
            // Bit 0 of raw[4] is the enable flag and the remaining seven bits are the port.
            port = (byte)(raw[4] >> 1);
            enabled = (byte)(raw[4] & 0x1);
            frequency_10ms = raw[5];
            dlc = raw[6];
            is_fixed[0] = (byte)(raw[7] & 0x01);
            is_fixed[1] = (byte)((raw[7] >> 1) & 0x01);
            is_fixed[2] = (byte)((raw[7] >> 2) & 0x01);
            is_fixed[3] = (byte)((raw[7] >> 3) & 0x01);
            is_fixed[4] = (byte)((raw[7] >> 4) & 0x01);
            is_fixed[5] = (byte)((raw[7] >> 5) & 0x01);
            is_fixed[6] = (byte)((raw[7] >> 6) & 0x01);
            is_fixed[7] = (byte)((raw[7] >> 7) & 0x01);
            is_little_endian[0] = (byte)(raw[8] & 0x01);
            is_little_endian[1] = (byte)((raw[8] >> 1) & 0x01);
            is_little_endian[2] = (byte)((raw[8] >> 2) & 0x01);
            is_little_endian[3] = (byte)((raw[8] >> 3) & 0x01);
            is_little_endian[4] = (byte)((raw[8] >> 4) & 0x01);
            is_little_endian[5] = (byte)((raw[8] >> 5) & 0x01);
            is_little_endian[6] = (byte)((raw[8] >> 6) & 0x01);
            is_little_endian[7] = (byte)((raw[8] >> 7) & 0x01);

            //Update is_32bit based on the fixed/variable value previously set
            for (int i = 0; i < 8; i++) {
                if (is_fixed[i] == 0) {
                    is_32bit[i] = (byte)((raw[9] >> i) & 0x01);
                } else {
                    is_32bit[i] = 0;
                }
            }

            //Data Items
            if (is_fixed[0] == 1) { fixed_value[0] = raw[12]; }
            else { parameter[0] = (ushort)(((raw[11] & 0x1) << 8) + raw[12]); }
            // The mask is big-endian; each slot's parameter keeps its old value when the slot is
            // fixed, and its fixed_value when it is a parameter.
            mask[0] = (ushort)((((raw[13] * 0x100) & 0xFF00)) + raw[14]);
            // A packed byte of 0x64 gives shift 0x64 & 0x1F = 4 and offset (0x64 & 0xE0) >> 5 = 3.
            shift[0] = (byte)(raw[15] & 0x1F);
            offset[0] = (byte)((raw[15] & 0xE0) >> 5);
            if (is_fixed[1] == 1) { fixed_value[1] = raw[16]; }
            else { parameter[1] = (ushort)(((raw[11] & 0x2) << 7) + raw[16]); }
            mask[1] = (ushort)(((raw[17] * 0x100) & 0xFF00) + raw[18]);
            shift[1] = (byte)(raw[19] & 0x1F);
            offset[1] = (byte)((raw[19] & 0xE0) >> 5);
            if (is_fixed[2] == 1) { fixed_value[2] = raw[20]; }
            else { parameter[2] = (ushort)(((raw[11] & 0x4) << 6) + raw[20]); }
            mask[2] = (ushort)(((raw[21] * 0x100) & 0xFF00) + raw[22]);
            shift[2] = (byte)(raw[23] & 0x1F);
            offset[2] = (byte)((raw[23] & 0xE0) >> 5);
            if (is_fixed[3] == 1) { fixed_value[3] = raw[24]; }
            else { parameter[3] = (ushort)(((raw[11] & 0x8) << 5) + raw[24]); }
            mask[3] = (ushort)(((raw[25] * 0x100) & 0xFF00) + raw[26]);
            shift[3] = (byte)(raw[27] & 0x1F);
            // Shifting the whole byte right by 5 already leaves only its top three bits, so this
            // matches the masked form used for the other slots.
            offset[3] = (byte)(((raw[27])) >> 5);
            if (is_fixed[4] == 1) { fixed_value[4] = raw[28]; }
            else { parameter[4] = (ushort)(((raw[11] & 0x10) << 4) + raw[28]); }
            mask[4] = (ushort)(((raw[29] * 0x100) & 0xFF00) + raw[30]);
            shift[4] = (byte)(raw[31] & 0x1F);
            offset[4] = (byte)(((raw[31] & 0xE0)) >> 5);
            if (is_fixed[5] == 1) { fixed_value[5] = raw[32]; }
            else { parameter[5] = (ushort)(((raw[11] & 0x20) << 3) + raw[32]); }
            mask[5] = (ushort)(((raw[33] * 0x100) & 0xFF00) + raw[34]);
            shift[5] = (byte)(raw[35] & 0x1F);
            offset[5] = (byte)((raw[35] & 0xE0) >> 5);
            if (is_fixed[6] == 1) { fixed_value[6] = raw[36]; }
            else { parameter[6] = (ushort)(((raw[11] & 0x40) << 2) + raw[36]); }
            mask[6] = (ushort)(((raw[37] * 0x100) & 0xFF00) + raw[38]);
            shift[6] = (byte)(raw[39] & 0x1F);
            offset[6] = (byte)((raw[39] & 0xE0) >> 5);
            if (is_fixed[7] == 1) { fixed_value[7] = raw[40]; }
            else { parameter[7] = (ushort)(((((raw[11] & 0x80) << 1)) + raw[40])); }
            mask[7] = (ushort)(((raw[41] * 0x100) & 0xFF00) + raw[42]);
            shift[7] = (byte)(raw[43] & 0x1F);
            offset[7] = (byte)(((raw[43] & 0xE0)) >> 5);

            Verify_Settings();
        }
        /// <summary>
        /// Fills a caller-allocated array of at least 44 bytes in the same layout the parser reads;
        /// raw[10] is left as the caller set it.
        /// </summary>
        public void Get_Item_In_Raw_Format(ref byte[] raw) { 
            //Setup            
            raw[0] = (byte)((id & 0xFF000000) >> 24);
            raw[1] = (byte)((id & 0xFF0000) >> 16);
            raw[2] = (byte)((id & 0xFF00) >> 8);
            raw[3] = (byte)((id & 0xFF));
            // A port above 127 or an enabled value above 1 would spill past this byte's bits and
            // change what is read back.
            raw[4] = (byte)((port << 1) + enabled);
            raw[5] = frequency_10ms;
            raw[6] = dlc;
            raw[7] = (byte)(is_fixed[0] + (is_fixed[1] << 1) + (is_fixed[2] << 2) + (is_fixed[3] << 3) + (is_fixed[4] << 4) + (is_fixed[5] << 5) + (is_fixed[6] << 6) + (is_fixed[7] << 7));
            raw[8] = (byte)(is_little_endian[0] + (is_little_endian[1] << 1) + (is_little_endian[2] << 2) + (is_little_endian[3] << 3) + (is_little_endian[4] << 4) + (is_little_endian[5] << 5) + (is_little_endian[6] << 6) + (is_little_endian[7] << 7));
            // The 32-bit flags are rebuilt from logBuffer, not copied from is_32bit. The parameter
            // is the item's reference_idx, as in the drawing code; a parameter no item has leaves
            // its bit clear. logBuffer must not be null when any slot is a parameter.
            raw[9] = 0x00;
            for (int i = 0; i < 8; i++ ) {
                if (is_fixed[i] == 0 && logBuffer.Exists(x => ((Data_Item)x).reference_idx == parameter[i] && ((Data_Item)x).internal_units >= 100)) {
                    raw[9] |= (byte)(1 << i);
                }
            }

            //Data Items
            raw[11] = 0x00;
            // Bit 8 of each parameter goes to bit "slot" of raw[11] even for fixed slots, so a
            // stale parameter still sets its bit.
            raw[11] |= (byte)((parameter[0] & 0x100) >> 8);
            raw[11] |= (byte)((parameter[1] & 0x100) >> 7);
            raw[11] |= (byte)((parameter[2] & 0x100) >> 6);
            raw[11] |= (byte)((parameter[3] & 0x100) >> 5);
            raw[11] |= (byte)((parameter[4] & 0x100) >> 4);
            raw[11] |= (byte)((parameter[5] & 0x100) >> 3);
            raw[11] |= (byte)((parameter[6] & 0x100) >> 2);
            raw[11] |= (byte)((parameter[7] & 0x100) >> 1);
            // The same byte holds either the fixed value or the parameter's low 8 bits, chosen by
            // the slot's flag.
            if (is_fixed[0] == 1) { raw[12] = fixed_value[0]; }
            else { raw[12] = (byte)(parameter[0] & 0xFF); }
            raw[13] = (byte)((mask[0] & 0xFF00) >> 8);
            raw[14] = (byte)((mask[0] & 0xFF));
            // Offset 3 and shift 4 pack to (3 << 5) + 4 = 0x64; values outside 0 to 7 and 0 to 31
            // overlap or overflow the byte.
            raw[15] = (byte)((offset[0] << 5) + shift[0]);
            if (is_fixed[1] == 1) { raw[16] = fixed_value[1]; }
            else { raw[16] = (byte)(parameter[1] & 0xFF); }
            raw[17] = (byte)((mask[1] & 0xFF00) >> 8);
            raw[18] = (byte)((mask[1] & 0xFF));
            raw[19] = (byte)((offset[1] << 5) + shift[1]);
            if (is_fixed[2] == 1) { raw[20] = fixed_value[2]; }
            else { raw[20] = (byte)(parameter[2] & 0xFF); }
            raw[21] = (byte)((mask[2] & 0xFF00) >> 8);
            raw[22] = (byte)((mask[2] & 0xFF));
            raw[23] = (byte)((offset[2] << 5) + shift[2]);
            if (is_fixed[3] == 1) { raw[24] = fixed_value[3]; }
            else { raw[24] = (byte)((parameter[3]) & 0xFF); }
            raw[25] = (byte)((mask[3] & 0xFF00) >> 8);
            raw[26] = (byte)((mask[3] & 0xFF));
            raw[27] = (byte)((offset[3] << 5) + shift[3]);
            if (is_fixed[4] == 1) { raw[28] = fixed_value[4]; }
            else { raw[28] = (byte)((parameter[4] & 0xFF)); }
            raw[29] = (byte)((mask[4] & 0xFF00) >> 8);
            raw[30] = (byte)((mask[4] & 0xFF));
            raw[31] = (byte)((offset[4] << 5) + shift[4]);
            if (is_fixed[5] == 1) { raw[32] = fixed_value[5]; }
            else { raw[32] = (byte)((parameter[5]) & 0xFF); }
            raw[33] = (byte)((mask[5] & 0xFF00) >> 8);
            raw[34] = (byte)((mask[5] & 0xFF));
            raw[35] = (byte)((offset[5] << 5) + shift[5]);
            if (is_fixed[6] == 1) { raw[36] = fixed_value[6]; }
            else { raw[36] = (byte)((parameter[6]) & 0xFF); }
            raw[37] = (byte)((mask[6] & 0xFF00) >> 8);
            raw[38] = (byte)((mask[6] & 0xFF));
            raw[39] = (byte)((offset[6] << 5) + shift[6]);
            if (is_fixed[7] == 1) { raw[40] = fixed_value[7]; }
            else { raw[40] = (byte)((parameter[7]) & 0xFF); }
            raw[41] = (byte)((mask[7] & 0xFF00) >> 8);
            raw[42] = (byte)((mask[7] & 0xFF));
            raw[43] = (byte)((offset[7] << 5) + shift[7]);

            Verify_Settings();
        }
        public void Verify_Settings() { }

        #endregion

    }
}
