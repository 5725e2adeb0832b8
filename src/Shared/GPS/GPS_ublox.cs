using System;
using Valralio.SDM_V2;

namespace Valralio.Shared.GPS
{
    /// <summary>
    /// A GPS fix as the device streams it: one u-blox UBX message.
    /// </summary>
    public class GPS_ublox
    {
        public UBX_Msg msg;

        public GPS_ublox(UBX_Msg _msg)
        {
            msg = _msg;
        }
    }
}
