using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Valralio.Shared;

namespace Valralio.SDM_V2.MediaItems
{
    /// <summary>
    /// The media of the device's flash: the system items the device model lists (firmware,
    /// icons, fonts, built-in images) and the user's images after them. Every item starts on a
    /// 4 kB boundary. The user library is kept in a text file, one line per image:
    /// "item=coding,width,height,data in base64,name".
    /// </summary>
    public class MediaLibrary
    {
        public const int ENTRY_BYTES = 32;
        const uint BLOCK = 0x1000;

        List<MediaItem> system_media = new List<MediaItem>();
        List<MediaItem> user_media = new List<MediaItem>();

        public MediaLibrary()
        {
        }

        /// <summary>
        /// Replaces the user items with the directory entries in buffer (32 bytes each, as the
        /// configuration image holds them); a short tail and erased entries are dropped. The
        /// entries carry no image data.
        /// </summary>
        public void Decode_User_Media_Library(byte[] buffer)
        {
            user_media.Clear();
            for (int pos = 0; pos + ENTRY_BYTES <= buffer.Length; pos += ENTRY_BYTES)
            {
                byte[] entry = new byte[ENTRY_BYTES];
                Array.Copy(buffer, pos, entry, 0, ENTRY_BYTES);
                MediaItem m = new MediaItem();
                if (m.CreateFromDirectoryEntryRaw(entry) == 0)
                    user_media.Add(m);
            }
        }

        public void Set_System_Media(List<MediaItem> media)
        {
            system_media = media;
        }

        public List<MediaItem> Get_User_Media_Library()
        {
            return user_media;
        }

        public Image Get_User_Media_Image(int index)
        {
            if (index < 0 || index >= user_media.Count)
                return null;
            return user_media[index].Get_Image();
        }

        /// <summary>
        /// The system items and then the user items, each user item placed in flash after the one
        /// before it.
        /// </summary>
        public List<MediaItem> Get_All_Media_Library()
        {
            List<MediaItem> all = new List<MediaItem>(system_media);
            uint address = 0;
            foreach (MediaItem m in system_media)
                address = Math.Max(address, Next_Block(m.flash_address + m.lengthbytes));
            for (int i = 0; i < user_media.Count; i++)
            {
                MediaItem m = user_media[i];
                m.flash_address = address;
                m.user_media = 1;
                m.index = i;
                address = Next_Block(address + m.lengthbytes);
                all.Add(m);
            }
            return all;
        }

        static uint Next_Block(uint address)
        {
            return (address + BLOCK - 1) / BLOCK * BLOCK;
        }

        /// <summary>
        /// CRC-32 of the directory entries and data of the configuration's media, so any change
        /// to an item changes it.
        /// </summary>
        public static uint Calculate_Media_Library_Checksum(Valralio_Config_V2 cfg)
        {
            uint crc = 0xFFFFFFFF;
            foreach (MediaItem m in cfg.media)
            {
                byte[] data = m.Get_Binary_Data() ?? new byte[0];
                foreach (byte[] part in new[] { m.GetDirectoryEntryRaw(), data })
                {
                    foreach (byte b in part)
                    {
                        crc ^= b;
                        for (int k = 0; k < 8; k++)
                            crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
                    }
                }
            }
            return ~crc;
        }

        /// <summary>
        /// One line per user image; null when there are none.
        /// </summary>
        public string Get_User_Media_Report()
        {
            if (user_media.Count == 0)
                return null;
            string report = "";
            foreach (MediaItem m in user_media)
                report += m.name + ": " + m.width + " X " + m.height + " px, Coding = " + m.coding + ", Address: 0x" + m.flash_address.ToString("X8") + ", Length: " + m.lengthbytes + "\r\n";
            return report;
        }

        /// <summary>
        /// Replaces the user images with those saved in path; nothing changes when there is no
        /// such file.
        /// </summary>
        public void Import_User_MediaLibrary(string path)
        {
            if (!File.Exists(path))
                return;
            user_media.Clear();
            foreach (string line in File.ReadAllLines(path))
            {
                if (!line.StartsWith("item="))
                    continue;
                string[] f = line.Substring(5).Split(new[] { ',' }, 5);
                MediaItem m = new MediaItem();
                m.coding = (MediaItem.encoding)Enum.Parse(typeof(MediaItem.encoding), f[0]);
                m.width = ushort.Parse(f[1]);
                m.height = ushort.Parse(f[2]);
                m.Set_Binary_Data(Convert.FromBase64String(f[3]));
                m.name = f[4];
                Add_User_Item(m);
            }
        }

        public void Save_User_MediaLibrary(string path)
        {
            List<string> lines = new List<string>();
            foreach (MediaItem m in user_media)
                lines.Add("item=" + m.coding + "," + m.width + "," + m.height + "," + Convert.ToBase64String(m.Get_Binary_Data() ?? new byte[0]) + "," + m.name);
            File.WriteAllLines(path, lines);
        }

        void Add_User_Item(MediaItem m)
        {
            m.TYPE = MediaItem.dtype.BITMAP;
            m.count = 1;
            m.stride = m.width;
            user_media.Add(m);
        }

        /// <summary>
        /// Lets the user add an image file (kept as RGB332) or remove one of the user images.
        /// </summary>
        public void Show_User_Media_Gallery()
        {
            SelectFromList form = new SelectFromList();
            form.Set_Title("User Media Library");
            form.Add("Add Image From File");
            foreach (MediaItem m in user_media)
                form.Add("Remove " + m.name);
            form.ShowDialog();
            if (form.result_index == 0)
            {
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.Filter = "Images|*.bmp;*.png;*.jpg";
                if (dialog.ShowDialog() != DialogResult.OK)
                    return;
                using (Image img = Image.FromFile(dialog.FileName))
                {
                    MediaItem m = new MediaItem();
                    m.name = Path.GetFileNameWithoutExtension(dialog.FileName);
                    m.coding = MediaItem.encoding.RGB332;
                    m.width = (ushort)img.Width;
                    m.height = (ushort)img.Height;
                    m.Set_Binary_Data(MediaItem.Convert_Bitmap_to_other_Format(img, MediaItem.encoding.RGB332));
                    Add_User_Item(m);
                }
            }
            else if (form.result_index > 0)
            {
                user_media.RemoveAt(form.result_index - 1);
            }
        }
    }
}
