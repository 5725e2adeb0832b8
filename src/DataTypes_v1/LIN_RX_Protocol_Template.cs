using System;

namespace Valralio.DataTypes_v1
{
    /// <summary>
    /// A receive protocol a LIN bus offers: its display name and its protocol code.
    /// </summary>
    [Serializable]
    public class LIN_RX_Protocol_Template
    {
        public string name;
        public int value;

        public LIN_RX_Protocol_Template(string _name, int _value)
        {
            name = _name;
            value = _value;
        }
    }
}
