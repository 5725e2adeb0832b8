/*
 * Checks that a media library saved on disk under the device's type and serial is written to a
 * DeviceServer when the device's media differ. The test writes the ini file and drives Write and
 * Read Configuration from the menu. It counts how often the mismatch question is asked. It then
 * reads the server's private memory and media arrays by reflection to compare the checksum and
 * each item's bytes.
 */
extern alias standin;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using IxriTro.Tests.Shared;
using standin::DeviceStandIn;
using Valralio.SDM_V2;
using Valralio.SDM_V2.MediaItems;
using Xunit;

namespace IxriTro.Tests
{
    // The device's media library checked and written from the main window.
    [Collection("device stand-in")]
    public class MainWindowMediaTests : SettingsKept
    {
        /// <summary>
        /// Reads a non-public instance field of DeviceServer by name and casts it to a byte array;
        /// it is used for the "memory" and "media" fields.
        /// </summary>
        static byte[] Stand_In(DeviceServer dev, string name) => (byte[])typeof(DeviceServer).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dev);

        [Fact]
        public void The_saved_media_library_of_the_device_is_written_when_its_media_mismatch()
        {
            DeviceServer dev = new DeviceServer();
            // The library the window keeps for the device, "<type> <serial>.ini", saved with a
            // 2x2 RGB332 image.
            string library = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "media_libs", "SDM330 00001234.ini");
            Directory.CreateDirectory(Path.GetDirectoryName(library));
            // One item line holds the format, the width, the height, the four pixel bytes in
            // Base64 (one byte per pixel of the 2x2 image) and the name logo, which the last media
            // item must carry after the write.
            File.WriteAllText(library, "item=RGB332,2,2," + Convert.ToBase64String(new byte[] { 0xE0, 0x1C, 0x03, 0xFF }) + ",logo\r\n");
            int asked = 0;
            try
            {
                MainWindowTests.With_Device_Window(dev, f =>
                {
                    // The device gets a configuration, which is read back with the saved library.
                    Sta.When_Shown("Media Library Mismatch", d => Sta.Click(d, "Leave Device unchanged"));
                    MainWindowTests.Menu(f, "Device", "Write Configuration");
                    MainWindowTests.Menu(f, "Device", "Read Configuration");

                    Sta.When_Shown("Media Library Mismatch", d => { asked++; Sta.Click(d, "Write Device Media Library"); });
                    MainWindowTests.Menu(f, "Device", "Write Configuration");
                    // Only the handler registered just above counts, and the earlier
                    // leave-unchanged answer did not, so this write asked exactly once.
                    Assert.Equal(1, asked);
                    Valralio_Config_V2 cfg = MainWindowTests.Config(f);
                    Assert.Equal("logo", cfg.media.Last().name);
                    // The four bytes at ADDR_MEDIA_LIBRARY_CHECKSUM in the server's memory must
                    // equal the checksum computed from the configuration's media; each item with a
                    // length is then compared byte for byte with the flash at its address.
                    Assert.Equal(MediaLibrary.Calculate_Media_Library_Checksum(cfg), BitConverter.ToUInt32(Stand_In(dev, "memory"), cfg.ADDR_MEDIA_LIBRARY_CHECKSUM));
                    byte[] flash = Stand_In(dev, "media");
                    foreach (MediaItem m in cfg.media.Where(m => m.lengthbytes > 0))
                        Assert.Equal(m.Get_Binary_Data(), flash.Skip((int)m.flash_address).Take((int)m.lengthbytes));

                    Sta.When_Shown("Media Library Mismatch", d => { asked++; Sta.Click(d, "Leave Device unchanged"); });
                    MainWindowTests.Menu(f, "Device", "Write Configuration");
                });
                // The count is still 1 here: had the last write asked again, its handler would
                // have raised it to 2, so writing the library removed the mismatch.
                Assert.Equal(1, asked);
            }
            finally
            {
                File.Delete(library);
                // The media_libs folder is removed only when nothing else is left in it, so other
                // saved libraries stay.
                if (!Directory.EnumerateFileSystemEntries(Path.GetDirectoryName(library)).Any())
                    Directory.Delete(Path.GetDirectoryName(library));
            }
        }
    }
}
