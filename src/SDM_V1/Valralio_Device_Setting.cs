/*
 * Holds one setting's name, description text, raw 16-bit value and a pair of unit codes. The
 * uppercase properties expose the name, the value as text and the function, and
 * Get_Value_as_Double passes the raw value and both unit codes to
 * _UNITS.Get_Real_Value_from_Base_v1.
 */
using System;
using Valralio.Domain;

namespace Valralio.SDM_V1
{
    /// <summary>
    /// One device setting: its name, a description text, and a 16-bit value. Compile_Configuration
    /// gives it the units of the log channel with the same function.
    /// </summary>
    [Serializable]
    public class Valralio_Device_Setting
    {
        public string description;
        public string info = "";
        public short value;
        public int function;
        /// <summary>
        /// Both unit codes stay 0 unless the four-argument constructor or Set_Setting_Units sets
        /// them, and Get_Value_as_Double uses whatever codes are stored.
        /// </summary>
        public int internal_units;
        public int display_units;

        public string SETTING { get { return description; } }
        public string VALUE { get { return value.ToString(); } }
        public int FUNCTION { get { return function; } }

        public Valralio_Device_Setting(string name, int value)
        {
            description = name;
            // The cast keeps only the low 16 bits, so in an unchecked context 40000 is stored as
            // -25536.
            this.value = (short)value;
        }

        public Valralio_Device_Setting(string name, string info, int value)
            : this(name, value)
        {
            this.info = info;
        }

        public Valralio_Device_Setting(string name, int value, int internal_units, int display_units)
            : this(name, value)
        {
            this.internal_units = internal_units;
            this.display_units = display_units;
        }

        public void Set_Setting_Units(int internal_units, int display_units)
        {
            this.internal_units = internal_units;
            this.display_units = display_units;
        }

        public short Get_num_Value()
        {
            return value;
        }

        public void Set_Value(short new_value)
        {
            value = new_value;
        }

        public double Get_Value_as_Double()
        {
            return _UNITS.Get_Real_Value_from_Base_v1(value, internal_units, display_units);
        }
    }
}
