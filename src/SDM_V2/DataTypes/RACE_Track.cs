using System.Collections.Generic;
using System.Text;

namespace Valralio.SDM_V2.DataTypes
{
    /// <summary>
    /// A track for GPS lap timing: its name and the two ends of its start/finish line. The raw form
    /// is 32 bytes: a 16-byte name and the latitude and longitude of both ends in 1e-7 degrees
    /// (signed, low byte first).
    /// </summary>
    public class RACE_Track
    {
        private static Dictionary<string, string> property_tips = new Dictionary<string, string>();
        private const int NAME_BYTES = 16;

        public string track_name = "";
        public int line_lat1;
        public int line_lon1;
        public int line_lat2;
        public int line_lon2;
        public bool CHANGED = false;

        public RACE_Track()
        {
        }

        public void Edit()
        {
            if (DataChannel.Edit_Properties(this, track_name))
                CHANGED = true;
        }

        public byte[] Get_Bytes()
        {
            byte[] raw = new byte[NAME_BYTES + 16];
            byte[] txt = Encoding.ASCII.GetBytes(track_name);
            for (int i = 0; i < NAME_BYTES && i < txt.Length; i++)
                raw[i] = txt[i];
            int[] pts = { line_lat1, line_lon1, line_lat2, line_lon2 };
            for (int i = 0; i < pts.Length; i++)
                System.BitConverter.GetBytes(pts[i]).CopyTo(raw, NAME_BYTES + 4 * i);
            return raw;
        }

        public static void Add_Property_Tip(string property, string tip)
        {
            property_tips[property] = tip;
        }
    }
}
