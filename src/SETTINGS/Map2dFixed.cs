/*
 * Holds a fixed-length 2D lookup map whose input breakpoints come from a comma-separated
 * definition string and whose output values travel as a raw byte buffer. The constructor must run
 * first: it sets the storage type and sizes the output array to one value per breakpoint.
 * Set_From_Bytes and Get_Bytes then convert between that array and bytes, one byte per value or
 * two bytes low-first.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ButtonPanel;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Valralio.Domain;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

namespace Valralio.SETTINGS
{
    public class Map2dFixed
    {
        public bool is_byte;
        public bool is_int16;
        public short min_val = short.MinValue;
        public short max_val = short.MaxValue;
        public short default_val;
        public byte out_chan_intern_units;
        public byte out_chan_intern_decimals;
        public byte out_chan_display_units;
        public byte out_chan_display_decimals;
        public string in_channel_label = "";
        public string in_channel_units = "";
        public string out_channel_label = "";
        public string out_channel_units = "";
        public double[] in_channel_points;
        public string[] in_channel_points_str;
        public short[] out_chan_raw_values;

        public Map2dFixed(string initstring)
        {
            string[] ddd = initstring.Split(',');
            // With fewer than 11 fields the arrays stay null and neither type flag is set, so
            // Set_From_Bytes does nothing and Get_Bytes returns an empty array.
            if (ddd.Length < 11) return;
            // Fields 0 to 10 are the header and field 0 is not read; each later field is one
            // breakpoint, so 15 fields give 4 points.
            int data_length = ddd.Length - 11;
            if (ddd[1] == "byte") is_byte = true;
            else if (ddd[1] == "int16") is_int16 = true;
            // A failed parse sets the value to 0, replacing the initial short.MinValue or
            // short.MaxValue.
            short.TryParse(ddd[2], out min_val);
            short.TryParse(ddd[3], out max_val);
            short.TryParse(ddd[4], out default_val);
            _UNITS.IntUnits z;
            // Accepts either an enum name or a number; anything else becomes unit 0.
            if (System.Enum.TryParse<_UNITS.IntUnits>(ddd[5], out z)) out_chan_intern_units = (byte)z;
            else out_chan_intern_units = (byte)0;
            byte.TryParse(ddd[6], out out_chan_intern_decimals);
            byte.TryParse(ddd[7], out out_chan_display_units);
            byte.TryParse(ddd[8], out out_chan_display_decimals);
            string _ss, _dd, _uu;
            Domain._UNITS.Get_Units_Strings_v2(out_chan_intern_units, out_chan_display_units, out _ss, out _dd, out _uu);
            out_channel_units = _uu;
            in_channel_label = ddd[9];
            in_channel_units = ddd[10];

            in_channel_points = new double[data_length];
            in_channel_points_str = new string[data_length];
            out_chan_raw_values = new short[data_length];
            for (int i = 0; i < data_length; i++)
            {
                in_channel_points_str[i] = ddd[11 + i];
                // An unparseable point becomes 0 while its original text is kept in
                // in_channel_points_str.
                double.TryParse(ddd[11 + i], out in_channel_points[i]);
            }
        }
        public void Set_From_Bytes(byte[] raw)
        {
            if (is_byte)
            {
                for (int i = 0; i < raw.Length; i++)
                {
                    // Extra input bytes are ignored, and a short buffer leaves the remaining
                    // values unchanged.
                    if (i >= out_chan_raw_values.Length) continue;
                    out_chan_raw_values[i] = raw[i];
                }
            }
            else if (is_int16)
            {
                for (int i = 0; i < raw.Length; i += 2)
                {
                    if (i / 2 >= out_chan_raw_values.Length) continue;
                    // Bytes 0x34, 0x12 give 0x1234; bytes 0xFF, 0xFF give 65535, which wraps to
                    // -1.
                    out_chan_raw_values[i / 2] = (short)(raw[i] + raw[i + 1] * 256);
                }
            }
        }
        public byte[] Get_Bytes()
        {
            if (is_byte)
            {
                byte[] res = new byte[out_chan_raw_values.Length];
                for (int i = 0; i < out_chan_raw_values.Length; i++)
                    res[i] = (byte)out_chan_raw_values[i];
                return res;
            }
            else if (is_int16)
            {
                byte[] res = new byte[out_chan_raw_values.Length * 2];
                for (int i = 0; i < out_chan_raw_values.Length; i++)
                {
                    res[i * 2] = (byte)out_chan_raw_values[i];
                    // The arithmetic shift writes -1 as 0xFF, 0xFF, which Set_From_Bytes reads
                    // back as -1.
                    res[i * 2 + 1] = (byte)(out_chan_raw_values[i] >> 8);
                }
                return res;
            }
            else return new byte[0];
        }
    }
}
