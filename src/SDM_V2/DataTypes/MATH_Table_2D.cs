/*
 * A lookup-table channel keeps one source reference and 8 raw input/output pairs. It writes them
 * after the common channel bytes and a fixed 14-byte label, and reads the same layout back. Edit
 * runs the base property editor, then the channel picker, then a TableEdit2D dialog over
 * Breakpoint rows built from the arrays, and copies the results back only when something moved.
 * Check_if_channel_is_used and Rematch_Setting let the config find and remap the source.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Valralio.Shared;
using Valralio.Shared.EditHelpers;

namespace Valralio.SDM_V2.DataTypes
{
    /// <summary>
    /// A channel looked up from a source channel through an 8-point table. The raw form is the
    /// channel's 24 bytes, a 14-byte label, the source reference and the 8 input points and 8
    /// output values (all low byte first): 72 bytes.
    /// </summary>
    public class MATH_Table_2D : DataChannel
    {
        private static Dictionary<string, string> property_tips = new Dictionary<string, string>();
        private const int LABEL_BYTES = 14;
        public const int POINTS = 8;

        protected Valralio_Config_V2 parent_config;

        public ushort source_ref_in = UNDEFINED_REF;
        public short[] x_points = new short[POINTS];
        public short[] y_values = new short[POINTS];

        public MATH_Table_2D(Valralio_Config_V2 _config)
        {
            parent_config = _config;
        }

        public string Used_In
        {
            get { return usage_report; }
        }

        public override int Size_Bytes()
        {
            return CHANNEL_BYTES + LABEL_BYTES + 2 + 4 * POINTS;
        }

        public override byte[] Get_Bytes()
        {
            // The new array starts zeroed, so a label shorter than 14 bytes is padded with zeros
            // and a longer one is cut at 14.
            byte[] raw = new byte[Size_Bytes()];
            base.Get_Bytes().CopyTo(raw, 0);
            byte[] txt = Encoding.ASCII.GetBytes(label);
            for (int i = 0; i < LABEL_BYTES && i < txt.Length; i++)
                raw[CHANNEL_BYTES + i] = txt[i];
            int pos = CHANNEL_BYTES + LABEL_BYTES;
            raw[pos] = (byte)(source_ref_in & 0xFF);
            raw[pos + 1] = (byte)(source_ref_in >> 8);
            for (int i = 0; i < POINTS; i++)
            {
                raw[pos + 2 + 2 * i] = (byte)(x_points[i] & 0xFF);
                // Negative values go through ushort before the shift, so -1 becomes 0xFFFF and is
                // written as 0xFF, 0xFF.
                raw[pos + 3 + 2 * i] = (byte)((ushort)x_points[i] >> 8);
                // The outputs follow all 8 inputs and start 2 + 16 bytes after pos.
                raw[pos + 2 + 2 * POINTS + 2 * i] = (byte)(y_values[i] & 0xFF);
                raw[pos + 3 + 2 * POINTS + 2 * i] = (byte)((ushort)y_values[i] >> 8);
            }
            return raw;
        }

        public override int Set_from_Bytes(byte[] raw)
        {
            base.Set_from_Bytes(raw);
            // The zero padding becomes spaces and is trimmed, so leading or trailing spaces in a
            // label are lost on a round trip.
            label = Encoding.ASCII.GetString(raw, CHANNEL_BYTES, LABEL_BYTES).Replace('\0', ' ').Trim();
            int pos = CHANNEL_BYTES + LABEL_BYTES;
            source_ref_in = (ushort)(raw[pos] | raw[pos + 1] << 8);
            for (int i = 0; i < POINTS; i++)
            {
                // The two bytes combine to an int of at most 0xFFFF, and the cast to short turns
                // 0xFFFF back into -1.
                x_points[i] = (short)(raw[pos + 2 + 2 * i] | raw[pos + 3 + 2 * i] << 8);
                y_values[i] = (short)(raw[pos + 2 + 2 * POINTS + 2 * i] | raw[pos + 3 + 2 * POINTS + 2 * i] << 8);
            }
            return Size_Bytes();
        }

        /// <summary>
        /// One point of the table as TableEdit2D edits it: input (SRC) and output, raw values.
        /// </summary>
        public class Breakpoint
        {
            public int ID { get; set; }
            /// <summary>
            /// These are nullable so that an emptied cell comes back as null, and Edit reads null
            /// as 0.
            /// </summary>
            public double? SRC { get; set; }
            public double? Output { get; set; }
        }

        /// <summary>
        /// Edits the label and settings, then picks the input channel and edits the points in
        /// TableEdit2D; the table is CHANGED when any of them moved.
        /// </summary>
        public override void Edit()
        {
            base.Edit();
            // The current reference is passed in as the starting choice. The result is kept only
            // if the comparison after the dialog finds a change.
            ushort src = (ushort)Valralio_Config_V2.Select_Data_Flag_Channel(parent_config, source_ref_in, true, true, false);
            List<object> points = Enumerable.Range(0, POINTS).Select(i => (object)new Breakpoint { ID = i, SRC = x_points[i], Output = y_values[i] }).ToList();
            ValralioXtraForm form = new ValralioXtraForm { Text = Label };
            TableEdit2D table = new TableEdit2D(points, form) { maximum_breakpoints = POINTS };
            table.custom_source_caption = Valralio_Config_V2.Get_Channel_Source_and_Label(parent_config, src, false);
            table.custom_output_caption = Label;
            form.Controls.Add(table);
            form.ShowDialog();
            // The cast to short cuts fractional values from the grid toward zero.
            short[] x = points.Select(b => (short)(((Breakpoint)b).SRC ?? 0)).ToArray();
            short[] y = points.Select(b => (short)(((Breakpoint)b).Output ?? 0)).ToArray();
            // Nothing is written here unless the source or a point differs. For example, a dialog
            // closed without edits leaves the arrays and CHANGED as they were.
            if (src != source_ref_in || !x.SequenceEqual(x_points) || !y.SequenceEqual(y_values))
            {
                source_ref_in = src;
                x_points = x;
                y_values = y;
                CHANGED = true;
            }
        }

        public string Check_if_channel_is_used(int ch)
        {
            if (source_ref_in == ch)
                return Label + ",";
            return null;
        }

        public void Rematch_Setting()
        {
            source_ref_in = Valralio_Config_V2.Rematch_Source_Ref(parent_config, source_ref_in);
        }

        /// <summary>
        /// Fills this class's own static dictionary and hides DataChannel's method of the same
        /// name.
        /// </summary>
        public new static void Add_Property_Tip(string property, string tip)
        {
            property_tips[property] = tip;
        }
    }
}
