extern alias standin;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using standin::DeviceStandIn;
using Valralio.SDM_V2;
using Valralio.SDM_V2.COMMS;
using Xunit;

namespace IxriTro.Tests.COMMS
{
    // The device jobs through DEVICE_Comms as the program calls it, against the device stand-in
    // run in-process.
    [Collection("device stand-in")]
    public class DeviceCommsTests : IDisposable
    {
        DeviceServer dev = new DeviceServer { clock_offset_seconds = -3600 };

        public DeviceCommsTests()
        {
            dev.Start(0);
            IxriTro.Properties.Settings.Default.eth_port = dev.Port;
            Environment.SetEnvironmentVariable("FTD2XX_STANDIN_PORT", dev.Port.ToString());
            DEVICE_Comms.Set_Comms_Mode(2 | 32);
            Assert.Equal(0, DEVICE_Comms.Find_Device());
        }

        public void Dispose()
        {
            dev.Stop();
        }

        [Fact]
        public void Finds_the_device_over_usb_and_reads_its_identity()
        {
            DEVICE_Comms.Set_Comms_Mode(1 | 16);
            Assert.Equal(0, DEVICE_Comms.Find_Device());
            Assert.Equal(Valralio_Config_V2.DEVICE_TYPE.SDM330, DEVICE_Comms.Get_Dev_Id_Type());
            Assert.Equal("00001234", DEVICE_Comms.Get_DevId_Serial());
            Assert.StartsWith("USB : SDM330", DEVICE_Comms.Get_DevId_Info());
            Assert.Equal("USB-1.33", DEVICE_Comms.Get_DevId_Submodules_Info());
            Assert.Equal(1, DEVICE_Comms.Identified_Comm_Interfaces());
        }

        [Fact]
        public void A_configuration_written_reads_back_equal_whole_and_by_address()
        {
            byte[] image = new byte[10000];
            new Random(1).NextBytes(image);
            int progress = 0;
            DEVICE_Comms.ProgressMade pm = (min, max, val, text, color, visible) => progress++;
            Assert.Equal(0, DEVICE_Comms.Write_Device_Configuration(image, 0, image.Length, pm, false, true));
            Assert.Equal(0, DEVICE_Comms.Find_Device(pm));
            Assert.Equal(image, DEVICE_Comms.Read_Device_Config(pm));
            Assert.Equal(image.Skip(5000).Take(16).ToArray(), DEVICE_Comms.Read_Device_Config(5000, 16));
            Assert.True(progress > 4);
            Assert.Equal(1, dev.Reset_Count);
        }

        [Fact]
        public void Reads_and_syncs_the_device_time()
        {
            Assert.InRange((DateTime.Now - DEVICE_Comms.Read_Device_Time()).TotalSeconds, 3595, 3605);
            DEVICE_Comms.Sync_Device_Time();
            Assert.InRange((DateTime.Now - DEVICE_Comms.Read_Device_Time()).TotalSeconds, -2, 2);
        }

        [Fact]
        public void Streams_realtime_data_packets_until_stopped()
        {
            Assert.Equal(0, DEVICE_Comms.Set_Stream_Mode(DEVICE_Comms.STREAM_MODE.REALTIME_DATA_USB));
            List<int> packets = new List<int>();
            Stopwatch sw = Stopwatch.StartNew();
            while (packets.Count < 4 && sw.ElapsedMilliseconds < 2000)
            {
                int packet, bytes;
                if (DEVICE_Comms.Realtime_Get_Data_Buffer(out packet, out bytes) != null)
                    packets.Add(packet);
                else
                    Thread.Sleep(5);
            }
            Assert.Equal(new[] { 0, 16, 32, 48 }, packets);
            Assert.Equal(0, DEVICE_Comms.Set_Stream_Mode(DEVICE_Comms.STREAM_MODE.STOP));
            Thread.Sleep(30);
            int p, b;
            Assert.Null(DEVICE_Comms.Realtime_Get_Data_Buffer(out p, out b));
        }

        [Fact]
        public void Saves_a_screenshot_of_the_device_screen()
        {
            DateTime before = DateTime.Now.AddSeconds(-1);
            DEVICE_Comms.Save_Screenshot();
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
            if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
                folder = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            FileInfo shot = new DirectoryInfo(folder).GetFiles("SDM330 00001234 *.png").Single(f => f.LastWriteTime >= before);
            Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, File.ReadAllBytes(shot.FullName).Take(4).ToArray());
            shot.Delete();
        }

        [Fact]
        public void Without_a_device_find_fails_and_nothing_hangs()
        {
            dev.Stop();
            Stopwatch sw = Stopwatch.StartNew();
            Assert.NotEqual(0, DEVICE_Comms.Find_Device());
            Assert.Null(DEVICE_Comms.Get_DevId_Serial());
            Assert.Equal("N/A", DEVICE_Comms.Get_DevId_Info());
            Assert.Null(DEVICE_Comms.Read_Device_Config(0, 4));
            Assert.NotEqual(0, DEVICE_Comms.Set_Stream_Mode(DEVICE_Comms.STREAM_MODE.STOP));
            Assert.True(sw.ElapsedMilliseconds < 5000);
        }
    }
}
