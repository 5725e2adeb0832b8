using System;

namespace Valralio.SDM_V2.COMMS
{
    /// <summary>
    /// Ethernet link: each request goes over TCP to the device at the host and port in the
    /// program's settings, framed by DeviceFrame.
    /// </summary>
    public static class ETH
    {
        public static String comms_log = "";

        public static int Request(DeviceFrame.CMD cmd, byte[] payload, out byte[] answer)
        {
            return DeviceFrame.Tcp_Request(IxriTro.Properties.Settings.Default.eth_host, IxriTro.Properties.Settings.Default.eth_port, cmd, payload, out answer, ref comms_log);
        }
    }
}
