/*
 * Checks a media item's directory entry. An item with every field set must read back identical,
 * with its name trimmed and cut, and an erased entry must be refused.
 */
using Valralio.SDM_V2.MediaItems;
using Xunit;

namespace IxriTro.Tests.MediaItems
{
    public class MediaItemTests
    {
        [Fact]
        public void A_directory_entry_reads_back_the_item_it_was_built_from()
        {
            MediaItem item = new MediaItem { TYPE = MediaItem.dtype.ICON, coding = MediaItem.encoding.RGB565, flash_address = 0x012345, lengthbytes = 0x0A0B0C, width = 300, height = 200, stride = 600, handle = 5, user_media = 1, name = " a_very_long_icon_name " };
            MediaItem read = new MediaItem();
            // CreateFromDirectoryEntryRaw returns 0 for a valid entry. The name "
            // a_very_long_icon_name " comes back as "a_very_long_ico", without its leading space
            // and cut to 15 characters.
            Assert.Equal(0, read.CreateFromDirectoryEntryRaw(item.GetDirectoryEntryRaw()));
            Assert.True(read.Identical_with_Other(item));
            Assert.Equal("a_very_long_ico", read.name);
            Assert.Equal(5, read.handle);
            Assert.Equal(1, read.user_media);
        }

        [Fact]
        public void An_erased_directory_entry_is_invalid()
        {
            byte[] erased = new byte[32];
            for (int i = 0; i < 32; i++) erased[i] = 0xFF;
            // A 32-byte entry of all 0xFF bytes returns 1, which means refused.
            Assert.Equal(1, new MediaItem().CreateFromDirectoryEntryRaw(erased));
        }
    }
}
