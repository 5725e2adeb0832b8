using System;
using System.Drawing;

namespace Valralio.DataTypes_v1
{
    /// <summary>
    /// A named display colour; is565 tells that the device shows it in 16-bit RGB565.
    /// </summary>
    [Serializable]
    public class CustomColorValue
    {
        public string name;
        public Color color;
        public bool is565;

        public CustomColorValue(string _name, Color _color, bool _is565)
        {
            name = _name;
            color = _color;
            is565 = _is565;
        }
    }
}
