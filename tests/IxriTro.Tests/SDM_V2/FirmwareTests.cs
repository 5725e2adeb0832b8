extern alias standin;
using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IxriTro.Tests.Shared;
using standin::DeviceStandIn;
using Valralio.SDM_V2;
using Valralio.SDM_V2.COMMS;
using Xunit;

namespace IxriTro.Tests.SDM_V2
{
    // The firmware updater forms against the device stand-in (an SDM330 on the USB link), as the
    // main window shows them: a file for another device type, and the GPS module update.
    [Collection("device stand-in")]
    public class FirmwareTests : IDisposable
    {
        DeviceServer dev = new DeviceServer { submodules = "USB-1.20|GPS-3.01" };
        string file = Path.GetTempFileName();

        public FirmwareTests()
        {
            dev.Start(0);
            Environment.SetEnvironmentVariable("FTD2XX_STANDIN_PORT", dev.Port.ToString());
        }

        public void Dispose()
        {
            dev.Stop();
            File.Delete(file);
        }

        /// <summary>A firmware file: header ("VFW1", type, version) and an image of size bytes.</summary>
        string Firmware_File(ushort type, ushort version, int size)
        {
            byte[] f = new byte[8 + size];
            new Random(type).NextBytes(f);
            new byte[] { (byte)'V', (byte)'F', (byte)'W', (byte)'1', (byte)type, (byte)(type >> 8), (byte)version, (byte)(version >> 8) }.CopyTo(f, 0);
            File.WriteAllBytes(file, f);
            return file;
        }

        /// <summary>Updates from path in the updater's window; returns the text of the message titled message_title.</summary>
        static string Run_Updater(Func<FirmwareUpdater> create, string path, string message_title)
        {
            string message = null;
            Sta.Run(() =>
            {
                FirmwareUpdater updater = create();
                Sta.When_Shown(updater.Text, f =>
                {
                    Sta.When_Shown(message_title, m => { message = Sta.Find<Label>(m).Text; m.Close(); });
                    Sta.Find<TextEdit>(f).Text = path;
                    Sta.Click(f, "Update");
                    f.Close();
                });
                updater.ShowDialog();
            });
            return message;
        }

        [Fact]
        public void A_file_for_another_device_type_is_refused()
        {
            string message = Run_Updater(() => new FirmwareUpdater(DEVICE_Comms.COM_INTERFACE.USB, Valralio_Config_V2.DEVICE_TYPE.UNKNOWN, false), Firmware_File(550, 0x0219, 100), "Wrong Firmware");
            Assert.Equal("This firmware is for the SDM550, the device is a SDM330.", message);
            Assert.Equal(0, dev.Erase_Count);
        }

        [Fact]
        public void Updates_the_gps_module_firmware_through_the_device()
        {
            string message = Run_Updater(() => new GPSFirmwareUpdater(DEVICE_Comms.COM_INTERFACE.USB), Firmware_File(0, 0x0302, 2000), "Firmware Updated");
            Assert.Equal("GPS module firmware V3.02", message);
            Assert.Equal(File.ReadAllBytes(file), new ArraySegment<byte>(dev.Gps_Flash, 0, 2008));
            Assert.Equal(0, DEVICE_Comms.Find_Device());
            Assert.Equal("USB-1.20|GPS-3.02", DEVICE_Comms.Get_DevId_Submodules_Info());
        }
    }
}
