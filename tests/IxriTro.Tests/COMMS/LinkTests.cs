extern alias standin;
using System;
using System.IO;
using standin::DeviceStandIn;
using Valralio.SDM_V2.COMMS;
using Xunit;

namespace IxriTro.Tests.COMMS
{
    // The Ethernet link against the device stand-in run in-process.
    [Collection("device stand-in")]
    public class LinkTests
    {
        static DeviceServer Start_Device(string memory_file = null)
        {
            DeviceServer dev = new DeviceServer { memory_file = memory_file };
            dev.Start(0);
            IxriTro.Properties.Settings.Default.eth_port = dev.Port;
            Environment.SetEnvironmentVariable("FTD2XX_STANDIN_PORT", dev.Port.ToString());
            return dev;
        }

        [Fact]
        public void A_configuration_written_over_ethernet_survives_a_restart()
        {
            string file = Path.GetTempFileName();
            File.Delete(file);
            DeviceServer dev = Start_Device(file);
            byte[] p = new byte[] { 0, 0, 0, 0, 0, 0, 11, 22, 33 };
            byte[] a;
            Assert.Equal(0, ETH.Request(DeviceFrame.CMD.WRITE_MEMORY, p, out a));
            dev.Stop();

            Start_Device(file);
            Assert.Equal(0, ETH.Request(DeviceFrame.CMD.READ_MEMORY, DeviceFrame.Address_Length(0, 3), out a));
            Assert.Equal(new byte[] { 11, 22, 33 }, a);
            Assert.Equal(0, ETH.Request(DeviceFrame.CMD.IDENTIFY, null, out a));
            Assert.Equal(3u, DeviceFrame.Get_UInt32(a, 11));
            File.Delete(file);
        }
    }
}
