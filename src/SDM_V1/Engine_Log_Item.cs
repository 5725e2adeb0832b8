using System;

namespace Valralio.SDM_V1
{
    /// <summary>
    /// A value kept in the device's engine log: its kind, name and units text.
    /// </summary>
    [Serializable]
    public class Engine_Log_Item
    {
        public int type;
        public string name;
        public string units;

        public Engine_Log_Item(int _type, string _name, string _units)
        {
            type = _type;
            name = _name;
            units = _units;
        }
    }
}
