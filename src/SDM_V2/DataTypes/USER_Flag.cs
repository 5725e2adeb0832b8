using System.Collections.Generic;
using System.Text;

namespace Valralio.SDM_V2.DataTypes
{
    /// <summary>
    /// A flag the user defines: set when a source channel compares true against a threshold. It is
    /// carried as one bit (maskhex) of a user-flags internal channel. The raw form is 22 bytes:
    /// enabled, condition, source reference, threshold, mask (all low byte first) and a 14-byte
    /// label.
    /// </summary>
    public class USER_Flag : FlagChannel
    {
        public enum CONDITION
        {
            greater = 0,
            less = 1,
            equal = 2,
            not_equal = 3,
        }

        private static Dictionary<string, string> property_tips = new Dictionary<string, string>();
        private const int LABEL_BYTES = 14;

        public bool enabled = true;
        public CONDITION condition = CONDITION.greater;
        public ushort source_ref = DataChannel.UNDEFINED_REF;
        public short threshold = 0;

        public USER_Flag(INTERN_Channel _uflags)
        {
            parent = _uflags;
            label_editable = true;
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; CHANGED = true; }
        }

        public string Used_In
        {
            get { return usage_report; }
        }

        private Valralio_Config_V2 Parent_Config()
        {
            INTERN_Channel ic = parent as INTERN_Channel;
            return ic != null ? ic.Get_Parent_Config() : null;
        }

        public byte[] Get_Bytes()
        {
            byte[] raw = new byte[8 + LABEL_BYTES];
            raw[0] = (byte)(enabled ? 1 : 0);
            raw[1] = (byte)condition;
            raw[2] = (byte)(source_ref & 0xFF);
            raw[3] = (byte)(source_ref >> 8);
            raw[4] = (byte)(threshold & 0xFF);
            raw[5] = (byte)((ushort)threshold >> 8);
            raw[6] = (byte)(maskhex & 0xFF);
            raw[7] = (byte)(maskhex >> 8);
            byte[] txt = Encoding.ASCII.GetBytes(label);
            for (int i = 0; i < LABEL_BYTES && i < txt.Length; i++)
                raw[8 + i] = txt[i];
            return raw;
        }

        public string Check_if_channel_is_used(int ch)
        {
            if (enabled && source_ref == ch)
                return Label + ",";
            return null;
        }

        public void Rematch_Settings()
        {
            source_ref = Valralio_Config_V2.Rematch_Source_Ref(Parent_Config(), source_ref);
        }

        public static void Add_Property_Tip(string property, string tip)
        {
            property_tips[property] = tip;
        }
    }
}
