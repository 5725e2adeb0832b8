/*
 * Serial port setup shared by RS232 and LIN buses: the port number.
 */
using System;

namespace Valralio.DataTypes_v1
{
    [Serializable]
    public class RS232_Hardware_Setup
    {
        public int RS232_Port;
    }
}
