/*
 * Drives firmware updates through the main window against a DeviceServer that reports a firmware
 * version or a submodule list and keeps whatever an update sets. Each test starts the server and
 * publishes its port. It registers dialog handlers with Sta.When_Shown before the menu item or
 * button that opens them. Afterwards it checks both the text the window showed and the version the
 * server now holds.
 */
extern alias standin;
using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IxriTro.Tests.Shared;
using standin::DeviceStandIn;
using Xunit;

namespace IxriTro.Tests
{
    // The main window's firmware update against the device stand-in (its updater on the USB link).
    [Collection("device stand-in")]
    public class MainWindowFirmwareTests : SettingsKept
    {
        [Fact]
        public void Writing_to_a_device_with_old_firmware_opens_the_updater_which_updates_it_from_a_file()
        {
            // The SDM330 configuration needs firmware V2.24 (0x0218); the device runs V2.23.
            DeviceServer dev = new DeviceServer { firmware = 0x0217 };
            // The port is read only after Start and is handed to the window's link through
            // FTD2XX_STANDIN_PORT, so the server has to be started first.
            dev.Start(0);
            Environment.SetEnvironmentVariable("FTD2XX_STANDIN_PORT", dev.Port.ToString());
            string file = Path.GetTempFileName();
            byte[] fw = new byte[8 + 1000];
            // The file is an 8-byte header plus 1000 zero bytes: four ASCII letters, then 330 low
            // byte first (0x4A, 0x01), then 0x19, 0x02. Read low byte first, those last two give
            // 0x0219, the version asserted on the server at the end.
            new byte[] { (byte)'V', (byte)'F', (byte)'W', (byte)'1', 330 & 0xFF, 330 >> 8, 0x19, 0x02 }.CopyTo(fw, 0);
            File.WriteAllBytes(file, fw);
            string shown = null;
            MainWindowTests.With_Device_Window(dev, f =>
            {
                Sta.When_Shown("Firmware Update", u =>
                {
                    // This handler is registered inside the updater's handler, before Update is
                    // clicked, so the completion message that the click opens is answered and its
                    // label kept.
                    Sta.When_Shown("Firmware Updated", m => { shown = Sta.Find<Label>(m).Text; m.Close(); });
                    Sta.Find<TextEdit>(u).Text = file;
                    Sta.Click(u, "Update");
                    u.Close();
                });
                MainWindowTests.Menu(f, "Device", "Write Configuration");
            });
            File.Delete(file);
            Assert.Contains("FW V2.25", shown);
            Assert.Equal(0x0219, dev.firmware);
        }

        [Fact]
        public void The_usb_can_button_offers_the_newer_submodule_firmware_and_the_updater_installs_it()
        {
            DeviceServer dev = new DeviceServer { submodules = "USB-1.20|GPS-3.01" };
            dev.Start(0);
            Environment.SetEnvironmentVariable("FTD2XX_STANDIN_PORT", dev.Port.ToString());
            string offer = null;
            MainWindowTests.With_Device_Window(dev, f =>
            {
                // Writing finds the device, so the window knows its submodules.
                Sta.When_Shown("Media Library Mismatch", d => Sta.Click(d, "Leave Device unchanged"));
                MainWindowTests.Menu(f, "Device", "Write Configuration");
                Sta.When_Shown("Firmware Update Request", d =>
                {
                    offer = Sta.Find<Label>(d).Text;
                    Sta.When_Shown("Would you like to update the Firmware?", c => Sta.Click(c, "Proceed"));
                    Sta.Click(d, "Update");
                });
                // The button is fired by raising its OnClick on the control found by field name,
                // after Write Configuration has run so that the submodules are known.
                Sta.Raise(MainWindowTests.Field<Control>(f, "uSB_CAN_firmware"), "OnClick", EventArgs.Empty);
            });
            Assert.Equal("Your Valralio Device firmware is V1.20, The latest is V1.33", offer);
            Assert.Equal("USB-1.33|GPS-3.01", dev.submodules);
        }
    }
}
