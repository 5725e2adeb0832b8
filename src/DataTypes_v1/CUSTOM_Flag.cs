using System;
using Valralio.Domain;

namespace Valralio.DataTypes_v1
{
    /// <summary>
    /// A custom flag or alarm. Compile_Configuration attaches the enabled ones to their parent map
    /// channel (reference_idx, parentbitfieldtype).
    /// </summary>
    [Serializable]
    public class CUSTOM_Flag : Data_Item
    {
        public ushort flag_number;

        public CUSTOM_Flag(ushort number, DTYPEV1 _dtype)
        {
            flag_number = number;
            dtype = _dtype;
        }
    }
}
