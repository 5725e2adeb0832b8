using System.Collections.Generic;

namespace Valralio.SDM_V2.DataTypes
{
    /// <summary>
    /// Crank and cam trigger of the combustion analysis. The raw form (length_in_bytes) is 16 bytes
    /// of settings followed by the width and the repeat count of each of the MAX_TEETH teeth, all
    /// 16-bit values low byte first.
    /// </summary>
    public class TRIGGER_Setup
    {
        public const int MAX_TEETH = 768;

        public static string[] crank_sources = { "None", "HS Input 1", "HS Input 2", "Frequency Input 1", "Frequency Input 2" };
        public static string[] cam_sources = { "None", "HS Input 1", "HS Input 2", "Frequency Input 1", "Frequency Input 2" };
        public static string[] crank_sync_modes = { "Missing Tooth", "Extra Tooth", "Cam Phase" };
        public static string[] phase_sync_modes = { "None", "Phase 0", "Phase 0 and 1" };
        public static string[] edges = { "Rising", "Falling" };

        private static Dictionary<string, string> property_tips = new Dictionary<string, string>();

        public byte crank_source = 0;
        public byte crank_edge = 0;
        public byte crank_sync_mode = 0;
        public byte phase_source = 0;
        public byte phase_sync_edge = 0;
        public byte phase_sync_mode = 0;
        /// <summary>
        /// Crank offset in steps of trigger_offset_resolution degrees.
        /// </summary>
        public short crank_offset = 0;
        public decimal trigger_offset_resolution = 1;
        public ushort crank_total_teeth = 1;
        public ushort cam_ph0_cnt = 0;
        public ushort cam_ph1_cnt = 0;
        public ushort[] crank_teeth_widths = new ushort[MAX_TEETH];
        public ushort[] crank_teeth_repeats = new ushort[MAX_TEETH];
        public bool CHANGED = false;

        public TRIGGER_Setup()
        {
            for (int i = 0; i < MAX_TEETH; i++)
            {
                crank_teeth_widths[i] = 1;
                crank_teeth_repeats[i] = 1;
            }
        }

        public int length_in_bytes
        {
            get { return 16 + 4 * MAX_TEETH; }
        }

        /// <summary>
        /// Fills the first length_in_bytes bytes of raw.
        /// </summary>
        public void Get_Item_In_Raw_Format(ref byte[] raw)
        {
            raw[0] = crank_source;
            raw[1] = crank_edge;
            raw[2] = crank_sync_mode;
            raw[3] = phase_source;
            raw[4] = phase_sync_edge;
            raw[5] = phase_sync_mode;
            raw[6] = (byte)(trigger_offset_resolution == 1 ? 1 : 2);    // whole or half degrees, byte 7 spare
            ushort[] words = { (ushort)crank_offset, crank_total_teeth, cam_ph0_cnt, cam_ph1_cnt };
            for (int i = 0; i < words.Length; i++)
            {
                raw[8 + 2 * i] = (byte)(words[i] & 0xFF);
                raw[9 + 2 * i] = (byte)(words[i] >> 8);
            }
            for (int i = 0; i < MAX_TEETH; i++)
            {
                raw[16 + 4 * i] = (byte)(crank_teeth_widths[i] & 0xFF);
                raw[17 + 4 * i] = (byte)(crank_teeth_widths[i] >> 8);
                raw[18 + 4 * i] = (byte)(crank_teeth_repeats[i] & 0xFF);
                raw[19 + 4 * i] = (byte)(crank_teeth_repeats[i] >> 8);
            }
        }

        public static void Add_Property_Tip(string property, string tip)
        {
            property_tips[property] = tip;
        }
    }
}
