using System;
using Valralio.Domain;

namespace Valralio.DataTypes_v1
{
    /// <summary>
    /// One bit of a 16-bit flag word: mask is the bit's value (1 ... 32768).
    /// </summary>
    [Serializable]
    public class FLAG_Item : Data_Item
    {
        public int mask;

        public FLAG_Item(string _label, int _mask, DTYPEV1 _dtype)
        {
            label = _label;
            mask = _mask;
            dtype = _dtype;
        }
    }
}
