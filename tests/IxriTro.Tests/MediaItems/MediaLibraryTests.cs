/*
 * Tests the media library of an SDM 550 configuration: importing a user image file, saving and
 * re-importing it, and writing the gathered media to a local test device. Gather merges the system
 * media with the user media into cfg.media and returns their checksum. It must run after each
 * import before the list or the checksum is read.
 */
extern alias standin;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using standin::DeviceStandIn;
using Valralio.SDM_V2;
using Valralio.SDM_V2.COMMS;
using Valralio.SDM_V2.MediaItems;
using Xunit;

namespace IxriTro.Tests.MediaItems
{
    // The media library of a configuration and its update on the device.
    [Collection("device stand-in")]
    public class MediaLibraryTests
    {
        /// <summary>The system media and the user media, as the main window gathers them before a check.</summary>
        static uint Gather(Valralio_Config_V2 cfg)
        {
            // The configuration fills the system list, which is handed to the library before
            // Get_All_Media_Library, so the gathered list holds the system items with the imported
            // user item last.
            List<MediaItem> system = new List<MediaItem>();
            cfg.Initialise_System_MediaItemsList(ref system);
            cfg.media_lib.Set_System_Media(system);
            cfg.media = cfg.media_lib.Get_All_Media_Library();
            return MediaLibrary.Calculate_Media_Library_Checksum(cfg);
        }

        static string Library_File()
        {
            // A 2x2 RGB332 image: red, green, blue, white.
            string path = Path.GetTempFileName();
            // The line gives the format, width, height, Base64 pixels and a name that itself
            // contains a comma, which must survive as "logo, small".
            File.WriteAllText(path, "item=RGB332,2,2," + Convert.ToBase64String(new byte[] { 0xE0, 0x1C, 0x03, 0xFF }) + ",logo, small\r\n");
            return path;
        }

        [Fact]
        public void Importing_a_user_image_changes_the_checksum_and_places_it_after_the_system_media()
        {
            SDM_550_Config_V2 cfg = new SDM_550_Config_V2(0);
            uint before = Gather(cfg);
            string path = Library_File();
            cfg.media_lib.Import_User_MediaLibrary(path);
            File.Delete(path);
            Assert.NotEqual(before, Gather(cfg));
            // The imported item must come last, start on a 0x1000 boundary and lie after the end
            // of every earlier item; its first pixel, read as an image, must equal (252, 0, 0).
            MediaItem logo = cfg.media.Last();
            Assert.Equal("logo, small", logo.name);
            Assert.Equal(0u, logo.flash_address % 0x1000);
            Assert.True(cfg.media.Take(cfg.media.Count - 1).All(m => m.flash_address + m.lengthbytes <= logo.flash_address));
            Assert.Equal(System.Drawing.Color.FromArgb(252, 0, 0).ToArgb(), ((System.Drawing.Bitmap)cfg.media_lib.Get_User_Media_Image(0)).GetPixel(0, 0).ToArgb());
        }

        [Fact]
        public void A_saved_library_imports_equal()
        {
            SDM_550_Config_V2 cfg = new SDM_550_Config_V2(0);
            string path = Library_File();
            cfg.media_lib.Import_User_MediaLibrary(path);
            // Saving over the imported file and importing it into a fresh configuration must give
            // the same checksum and the same user media report.
            cfg.media_lib.Save_User_MediaLibrary(path);
            SDM_550_Config_V2 other = new SDM_550_Config_V2(0);
            other.media_lib.Import_User_MediaLibrary(path);
            File.Delete(path);
            Assert.Equal(Gather(cfg), Gather(other));
            Assert.Equal(cfg.media_lib.Get_User_Media_Report(), other.media_lib.Get_User_Media_Report());
        }

        [Fact]
        public void The_media_update_writes_the_items_and_directory_to_the_device()
        {
            DeviceServer dev = new DeviceServer();
            dev.Start(0);
            try
            {
                IxriTro.Properties.Settings.Default.eth_host = "127.0.0.1";
                IxriTro.Properties.Settings.Default.eth_port = dev.Port;
                // The settings come first, then the comms mode and Find_Device, which must return
                // 0 before any media is sent.
                DEVICE_Comms.Set_Comms_Mode(2 | 32);
                Assert.Equal(0, DEVICE_Comms.Find_Device());
                SDM_550_Config_V2 cfg = new SDM_550_Config_V2(0);
                string path = Library_File();
                cfg.media_lib.Import_User_MediaLibrary(path);
                File.Delete(path);
                Gather(cfg);
                // As Compare_and_Update_Device_Media: items from 1, then the directory.
                for (int i = 1; i < cfg.media.Count; i++)
                    Assert.Equal(0, DEVICE_Comms.Update_Media_Item_Data(cfg.media, i, false, null));
                // The directory goes last. Reading it back must give as many items as were sent,
                // each identical, and the last item's binary data must match byte for byte.
                Assert.Equal(0, DEVICE_Comms.Update_Media_Flash_Items_Directory(cfg.media, null));
                List<MediaItem> device = DEVICE_Comms.Read_Media_Flash_Items_List(null);
                Assert.Equal(cfg.media.Count, device.Count);
                Assert.True(device.Zip(cfg.media, (d, m) => d.Identical_with_Other(m)).All(same => same));
                Assert.Equal(cfg.media.Last().Get_Binary_Data(), device.Last().Get_Binary_Data());
            }
            finally
            {
                // The server is stopped in finally, so a failure does not leave it listening.
                dev.Stop();
            }
        }
    }
}
