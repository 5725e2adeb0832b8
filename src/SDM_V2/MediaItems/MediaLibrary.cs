using System;
using System.Collections.Generic;

namespace Valralio.SDM_V2.MediaItems
{
    /// <summary>
    /// The user media library of the device: one 32-byte entry per media item.
    /// </summary>
    public class MediaLibrary
    {
        public const int ENTRY_BYTES = 32;

        public List<byte[]> entries = new List<byte[]>();

        public MediaLibrary()
        {
        }

        /// <summary>
        /// Replaces the entries with those of buffer, 32 bytes each; a short tail is dropped.
        /// </summary>
        public void Decode_User_Media_Library(byte[] buffer)
        {
            entries.Clear();
            for (int pos = 0; pos + ENTRY_BYTES <= buffer.Length; pos += ENTRY_BYTES)
            {
                byte[] entry = new byte[ENTRY_BYTES];
                Array.Copy(buffer, pos, entry, 0, ENTRY_BYTES);
                entries.Add(entry);
            }
        }
    }
}
