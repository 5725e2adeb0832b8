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
using Valralio.SDM_V2.MediaItems;
using Xunit;

namespace IxriTro.Tests.COMMS
{
    // The device jobs through DEVICE_Comms as the program calls it, against the device stand-in
    // run in-process. Kept out of the test build (IxriTro.Tests.csproj) until DEVICE_Comms builds.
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
        public void Clears_max_min_and_alarms_and_reads_the_engine_log()
        {
            Valralio_Config_V2 cfg = new SDM_330_Config_V2(0);
            Assert.Equal(0, DEVICE_Comms.Clear_Max_Min_Cnt_Items(cfg));
            Assert.Equal(0, DEVICE_Comms.Clear_Alarms_Log(cfg));
            Assert.Equal(1, DEVICE_Comms.Read_Device_Config((uint)cfg.ADDR_ALARMS_LOG, 1)[0]);
            byte[] log = DEVICE_Comms.Read_Engine_Log(cfg);
            Assert.Equal(8 + (11 + cfg.ENGLOG_Items.Count) * 20, log.Length);
            Assert.Equal(1, log[0] + log[1] * 256);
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
        public void A_transmitted_can_message_arrives_at_the_device()
        {
            Assert.Equal(0, DEVICE_Comms.Transmit_Can_Message(1, 8, 0x123, new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 }, false));
            byte[] sent = dev.Transmitted_Can.Single();
            Assert.Equal(1, sent[0]);
            Assert.Equal(0x123u, BitConverter.ToUInt32(sent, 1));
            Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 }, sent.Skip(7).ToArray());
        }

        [Fact]
        public void Updates_a_media_item_and_the_directory()
        {
            MediaItem logo = new MediaItem { TYPE = MediaItem.dtype.BITMAP, flash_address = 0x1000, width = 4, height = 2, name = "logo" };
            logo.Set_Binary_Data(new byte[] { 9, 8, 7, 6, 5, 4, 3, 2 });
            List<MediaItem> media = new List<MediaItem> { logo };
            Assert.Equal(0, DEVICE_Comms.Update_Media_Item_Data(media, 0, false, null));
            Assert.Equal(0, DEVICE_Comms.Update_Media_Flash_Items_Directory(media, null));
            MediaItem read = DEVICE_Comms.Read_Media_Flash_Items_List(null).Single();
            Assert.True(read.Identical_with_Other(logo));
            Assert.Equal("logo", read.name);
            Assert.Equal(logo.Get_Binary_Data(), read.Get_Binary_Data());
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
        public void Firmware_older_than_the_configuration_needs_asks_for_an_update()
        {
            Valralio_Config_V2 cfg = new SDM_330_Config_V2(0);
            Assert.False(DEVICE_Comms.Check_Firmware_Version(cfg));
            dev.firmware = (ushort)(cfg.DEV_min_firmware_version - 1);
            Assert.Equal(0, DEVICE_Comms.Find_Device());
            Assert.True(DEVICE_Comms.Check_Firmware_Version(cfg));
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
