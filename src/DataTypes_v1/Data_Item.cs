using System;
using System.Collections.Generic;
using Valralio.Domain;

namespace Valralio.DataTypes_v1
{
    /// <summary>
    /// Base of every V1 channel, input, output and flag. reference_idx is the item's slot in the
    /// compiled log buffer (Valralio_Config.Compile_Configuration); 32-bit items (internal_units
    /// 100 and up) take two slots.
    /// </summary>
    [Serializable]
    public class Data_Item
    {
        // Channel function names and their ten default values, parallel lists filled by the
        // device models (Add_..._Functions).
        public static List<string> Channel_Functions = new List<string>();
        public static List<short[]> Channel_Default_Values = new List<short[]>();

        // Labels and sources of the compiled log and flag buffers, for alarm and trigger setup.
        public static List<string> LogBuffer_Items = new List<string>();
        public static List<DTYPEV1> LogBuffer_Items_type = new List<DTYPEV1>();
        public static List<string> FlagBuffer_Items = new List<string>();
        public static List<DTYPEV1> FlagBuffer_Items_Reference_type = new List<DTYPEV1>();

        public static int Logbuffer_empty_position;
        public static int max_log_rate;

        public byte enabled;
        public byte function;
        public byte internal_units;
        public byte display_units;
        public string label = "";
        public DTYPEV1 dtype;
        public ushort reference_idx;
        public int parentbitfieldtype;
        public int previous_idx = 9999;     // 9999 = not set

        public short limit_low;
        public short limit_high;
        public short gauge_low;
        public short gauge_mid;
        public short gauge_high;
        public short review_min;
        public short review_max;

        public List<object> RefLogBuffer = new List<object>();
        public bool[] visual_options = new bool[6];

        public string LABEL { get { return label; } }
        public string INTERNAL_UNITS { get { return ((_UNITS.IntUnitsV1)internal_units).ToString(); } }
        public DTYPEV1 SOURCE { get { return dtype; } }

        public void Set_Ref_Logbuffer(ref List<object> logbuffer)
        {
            RefLogBuffer = logbuffer;
        }

        public void Set_Channel_Visual_Options(bool graph, bool param_tables, bool opt_graphs, bool vari_rates, bool datafilters, bool option6)
        {
            visual_options = new bool[] { graph, param_tables, opt_graphs, vari_rates, datafilters, option6 };
        }

        /// <summary>
        /// Units of the log buffer item in slot ref_idx; 0, 0 when no item has that slot.
        /// </summary>
        public void Get_Data_Item_Units(ushort ref_idx, out int unit_group, out int unit_desig)
        {
            unit_group = 0;
            unit_desig = 0;
            foreach (object o in RefLogBuffer)
            {
                if (((Data_Item)o).reference_idx == ref_idx)
                {
                    unit_group = ((Data_Item)o).internal_units;
                    unit_desig = ((Data_Item)o).display_units;
                    return;
                }
            }
        }

        // Words are stored high byte first.
        public static ushort TwoBytesToUShort(byte high, byte low)
        {
            return (ushort)((high << 8) | low);
        }

        public static short TwoBytesToShort(byte high, byte low)
        {
            return (short)((high << 8) | low);
        }

        public static int FourBytesToInt(int b0, int b1, int b2, int b3)
        {
            return (b0 << 24) | (b1 << 16) | (b2 << 8) | b3;
        }

        public static void TwoBytesFromUShort(ushort value, out byte high, out byte low)
        {
            high = (byte)(value >> 8);
            low = (byte)(value & 0xFF);
        }

        public static string Display_Units(int internal_units, int display_units)
        {
            return _UNITS.Get_Base_Units_from_Internal_and_Display((byte)internal_units, (byte)display_units).ToString();
        }

        /// <summary>
        /// Number format for a value in these units: as many decimals as the internal unit's name
        /// carries (x01 one, x001 two ...).
        /// </summary>
        public static string Display_Format(int internal_units, int display_units)
        {
            string name = ((_UNITS.IntUnitsV1)(internal_units >= 100 ? internal_units - 100 : internal_units)).ToString();
            int x = name.IndexOf("x0");
            if (x < 0)
                return "0";
            int decimals = 0;
            for (int i = x + 1; i < name.Length && name[i] == '0'; i++)
                decimals++;
            return "0." + new string('0', decimals);
        }

        public static string Get_Real_Value_without_Units(long data, int internal_units, int display_units)
        {
            return _UNITS.Get_Real_Value_from_Base_v1(data, internal_units, display_units).ToString(Display_Format(internal_units, display_units));
        }
    }
}
