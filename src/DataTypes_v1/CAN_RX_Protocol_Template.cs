using System;

namespace Valralio.DataTypes_v1
{
    /// <summary>
    /// A receive protocol a CAN bus offers: its display name and its protocol code.
    /// </summary>
    [Serializable]
    public class CAN_RX_Protocol_Template
    {
        public string name;
        public int value;

        public CAN_RX_Protocol_Template(string _name, int _value)
        {
            name = _name;
            value = _value;
        }
    }
}
