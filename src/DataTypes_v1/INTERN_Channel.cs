/*
 * Builds internal channels from fixed device data. The main constructor takes an index, label,
 * description and three unit and function codes, and always sets the source to INTERN. The second
 * constructor runs the first, then marks the channel obsolete.
 */
using System;
using Valralio.Domain;

namespace Valralio.DataTypes_v1
{
    /// <summary>
    /// An internal channel of the device, logged in device_idx order when enabled.
    /// </summary>
    [Serializable]
    public class INTERN_Channel : Data_Item
    {
        public int device_idx;
        public string description;
        public bool isobsolete;
        public bool label_editable;

        public INTERN_Channel(int idx, string _label, string _description, int _function, int _internal_units, int _display_units)
        {
            device_idx = idx;
            label = _label;
            description = _description;
            // The int arguments are cast to byte, so only their low 8 bits are kept; for example,
            // 300 becomes 44.
            function = (byte)_function;
            internal_units = (byte)_internal_units;
            display_units = (byte)_display_units;
            dtype = DTYPEV1.INTERN;
        }

        public INTERN_Channel(bool isobsolete, int idx, string _label, string _description, int _function, int _internal_units, int _display_units)
            : this(idx, _label, _description, _function, _internal_units, _display_units)
        {
            this.isobsolete = isobsolete;
        }
    }
}
