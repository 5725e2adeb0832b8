/*
 * Models one media entry of a flash directory: its type, pixel encoding, 24-bit flash address,
 * byte length, size, packed handle byte and a 15-character name, plus optional raw pixel data.
 * GetDirectoryEntryRaw and CreateFromDirectoryEntryRaw convert between the fields and a 32-byte
 * big-endian record. The byte[] constructor reads the first 15 bytes of that same layout from a
 * 16-byte array. Pixel data given to Set_Binary_Data feeds Get_Image, which decodes it and keeps
 * the Image. The static Convert_Bitmap_to_other_Format goes the other way, from an Image to L4, L8
 * or RGB332 bytes.
 */
using System;
using System.Text;
using System.Drawing;
using System.IO;
using System.Reflection;

namespace Valralio.SDM_V2.MediaItems
{
    public class MediaItem
    {

        public enum dtype
        {
            /// <summary>
            /// Stored as the first byte of a directory record. EMPTY (255) marks an unused entry,
            /// and the 16-byte constructor accepts only values 0 to 5.
            /// </summary>
            VERSION = 0,  
            FONT = 1, 
            ICON= 2, 
            OBJBASE = 3, 
            BITMAP = 4, 
            SPLASHSCREEN = 5,
            EMPTY=255
        };

        // EVE2 Formats
        public enum encoding
        {
            /// <summary>
            /// Stored as one byte at record offset 2. Numbers with no member here, such as 8, 12,
            /// 13 and 18, still cast into this enum as unnamed values.
            /// </summary>
            ARGB1555 = 0, 
            L1=1, 
            L4=2,
            L8=3,
            RGB332=4,
            ARGB2 = 5,
            ARGB4 = 6,
            RGB565 = 7,
            TEXT8X8=9,
            TEXTVGA = 10, 
            BARGRAPH=11,
            PALETTED565 = 14,
            PALETTED4444 = 15,
            PALETTEDD8 = 16,
            L2=17,
            PNG_8bit = 19,
            PNG_24bit=20,
            PNG_32bit=21,
            PNG_pal = 22, 
            PNG_pal_alpha = 23,

        };

        /// <summary>
        /// Copied to and from record offset 1 without being interpreted in this class.
        /// </summary>
        public byte count;
        public encoding coding;
        /// <summary>
        /// Only the low 24 bits are serialized, as offsets 3 to 5, so higher bits are lost in a
        /// round trip.
        /// </summary>
        public uint flash_address;
        /// <summary>
        /// Also 24 bits on disk. Set_Binary_Data overwrites it with the data length.
        /// </summary>
        public uint lengthbytes;
        /// <summary>
        /// Every read goes through Get_Image, so it can be null and may trigger decoding.
        /// </summary>
        public System.Drawing.Image IMAGE => Get_Image();

        public dtype TYPE
        {
            get
            {
                return type;
            }

            set
            {
                // Assigning EMPTY leaves valid unchanged, so the flag can only be switched on
                // here.
                type = value;

                if (type != dtype.EMPTY)
                {
                    valid = true;
                }
            }
        }

        /// <summary>
        /// Width, height and stride are each written as two big-endian bytes at offsets 9 to 14.
        /// The decoders index pixels by width, not stride.
        /// </summary>
        public ushort width;
        public ushort height;
        public ushort stride;
        /// <summary>
        /// Handle and user_media share record byte 15, as low and high nibble. Each must stay
        /// within 0 to 15 to come back unchanged.
        /// </summary>
        public byte handle;
        public byte user_media;

        public dtype type = dtype.EMPTY;
        public string name = "";
        public string sourcefile = "";
        /// <summary>
        /// Written as a single byte at offset 16, so the default of -1 is stored as 255.
        /// </summary>
        public int index = -1;
        public int prev_index = -1; // used to save the previous media during erases.

        /// <summary>
        /// Cache filled by Get_Image on its first successful decode and returned on later calls.
        /// </summary>
        System.Drawing.Image img;
        byte[] imagedata;

        private bool valid;


        public MediaItem()
        {

        }

        public MediaItem(byte[] raw)
        {
            // Arrays of any other length leave every field at its default, with valid false.
            if (raw.Length == 16)
            {
                type = (dtype)raw[0];

                if ((int)type >= 0 && (int)type <= 5)
                {
                    valid = true;

                    count = raw[1];
                    coding = (encoding)raw[2];
                    // Big-endian 24-bit value. For example, bytes 0x01 0x00 0x20 give 65536 + 0 +
                    // 32 = 65568.
                    flash_address = (uint)(raw[3] * 65536 + raw[4] * 256 + raw[5]);

                    lengthbytes = (uint)(raw[6] * 65536 + raw[7] * 256 + raw[8]);
                    width = (ushort)(raw[9] * 256 + raw[10]);
                    height = (ushort)(raw[11] * 256 + raw[12]);
                    stride = (ushort)(raw[13] * 256 + raw[14]);
                }
                else
                {
                    valid = false;
                }
            }
        }






        /// <summary>
        /// Produces the 32-byte record read back by CreateFromDirectoryEntryRaw. Offsets 0 to 14
        /// match the 16-byte constructor's layout, offset 15 packs user_media and handle, offset 16
        /// holds index, and offsets 17 to 31 hold the name.
        /// </summary>
        public byte[] GetDirectoryEntryRaw()
        {
            byte[] directoryEntryRaw = new byte[32];

            directoryEntryRaw[0] = (byte)type;
            directoryEntryRaw[1] = count;

            directoryEntryRaw[2] = (byte)coding;
            directoryEntryRaw[3] = (byte)((flash_address >> 16) & 0xFF);
            directoryEntryRaw[4] = (byte)((flash_address >> 8) & 0xFF);
            directoryEntryRaw[5] = (byte)((flash_address) & 0xFF);

            directoryEntryRaw[6] = (byte)((lengthbytes >> 16) & 0xFF);
            directoryEntryRaw[7] = (byte)((lengthbytes >> 8) & 0xFF);
            directoryEntryRaw[8] = (byte)((lengthbytes) & 0xFF);

            directoryEntryRaw[9] = (byte)((width >> 8) & 0xFF);
            directoryEntryRaw[10] = (byte)((width) & 0xFF);

            directoryEntryRaw[11] = (byte)((height >> 8) & 0xFF);
            directoryEntryRaw[12] = (byte)((height) & 0xFF);

            directoryEntryRaw[13] = (byte)((stride >> 8) & 0xFF);
            directoryEntryRaw[14] = (byte)((stride) & 0xFF);

            // For example, user_media 1 and handle 3 give 0x13.
            directoryEntryRaw[15] = (byte)((user_media << 4) | handle);

            directoryEntryRaw[16] = (byte)index;    // is an index in the .h file for identifying the media item

            // 17 - 31 gets the name

            try
            {
                // The name is trimmed, cut to 15 bytes and padded with zeros. Encoding.ASCII turns
                // non-ASCII characters into '?'.
                byte[] asciinamebytes = Encoding.ASCII.GetBytes(name.Trim());

                for (int i = 0; i < 15; i++)
                {
                    if (i < asciinamebytes.Length)
                    {
                        directoryEntryRaw[17 + i] = asciinamebytes[i];
                    }
                    else
                    {
                        directoryEntryRaw[17 + i] = 0;
                    }
                }
            }
            catch (Exception)
            {
                // Reached when encoding fails, for instance when name is null and Trim throws. The
                // name area is then filled with 15 spaces.
                directoryEntryRaw[17] = (byte)' ';
                directoryEntryRaw[18] = (byte)' ';
                directoryEntryRaw[19] = (byte)' ';
                directoryEntryRaw[20] = (byte)' ';
                directoryEntryRaw[21] = (byte)' ';
                directoryEntryRaw[22] = (byte)' ';
                directoryEntryRaw[23] = (byte)' ';
                directoryEntryRaw[24] = (byte)' ';
                directoryEntryRaw[25] = (byte)' ';
                directoryEntryRaw[26] = (byte)' ';
                directoryEntryRaw[27] = (byte)' ';
                directoryEntryRaw[28] = (byte)' ';
                directoryEntryRaw[29] = (byte)' ';
                directoryEntryRaw[30] = (byte)' ';
                directoryEntryRaw[31] = (byte)' ';
            }


            return directoryEntryRaw;
        }




        /// <summary>
        /// Reverses GetDirectoryEntryRaw apart from index, which is not read back. Because the
        /// field is set directly instead of through TYPE, valid is not updated, and callers get the
        /// status from the return code.
        /// </summary>
        public int CreateFromDirectoryEntryRaw(byte[] rawentry)
        {
            type = (dtype)rawentry[0];
            count = rawentry[1];
            coding = (encoding)rawentry[2];

            flash_address = (uint)((((uint)rawentry[3] << 16)) + (((uint)rawentry[4] << 8)) + rawentry[5]);
            lengthbytes = (uint)((((uint)rawentry[6] << 16)) + (((uint)rawentry[7] << 8)) + rawentry[8]);

            width = (ushort)((rawentry[9] << 8) + rawentry[10]);
            height = (ushort)((rawentry[11] << 8) + rawentry[12]);
            stride = (ushort)((rawentry[13] << 8) + rawentry[14]);

            user_media = (byte)(rawentry[15] >> 4);
            handle = (byte)(rawentry[15] & 0xF);

            char[] chartye = {
                            (char)rawentry[17],
                            (char)rawentry[18],
                            (char)rawentry[19],
                            (char)rawentry[20],
                            (char)rawentry[21],
                            (char)rawentry[22],
                            (char)rawentry[23],
                            (char)rawentry[24],
                            (char)rawentry[25],
                            (char)rawentry[26],
                            (char)rawentry[27],
                            (char)rawentry[28],
                            (char)rawentry[29],
                            (char)rawentry[30],
                            (char)rawentry[31] 
            
            };


            name = new string(chartye);
            // Zero padding written by GetDirectoryEntryRaw becomes spaces and is then trimmed, so
            // a short name comes back without trailing NULs.
            name = name.Replace('\0', ' ').Trim(); // IMPORTANT

            // The type comes from a byte, so this returns 1 only for 255 (EMPTY).
            if ((int)type < 255)
            {
                return 0;   // means no error
            }
            else
            {
                return 1;  // means media item is invalid.
            }

        }


        public bool isValid()
        {
            return valid;
        }

        public void Set_Binary_Data(byte[] _data)
        {
            // Copies the data so the caller's array can change later without affecting this item.
            imagedata = new byte[_data.Length];

            Array.Copy(_data, 0, imagedata, 0, _data.Length);

            lengthbytes = (uint)imagedata.Length; ;

            return;
        }

        public byte[] Get_Binary_Data()
        {
            return imagedata;
        }

        public static byte[] Get_Binary_Data_From_Resources(string imagefilename)
        {

            // The file name is appended to a fixed embedded-resource namespace.
            // GetManifestResourceStream returns null when no resource matches, and the method then
            // returns null.
            string rpath = "FT_Platform_Tool_SDM_V2.Core.Content.Images.ILIYA." + imagefilename;

            Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(rpath);

            if (stream != null)
            {
                byte[] tempdata = new byte[stream.Length];

                // One Read call into a buffer sized to the stream length.
                stream.Read(tempdata, 0, tempdata.Length);
                return tempdata;
            }
            return null;
        }


        /// <summary>
        /// Compares only the layout fields that locate and shape the data. Name, type, count,
        /// handle and index are ignored.
        /// </summary>
        public bool Identical_with_Other(MediaItem other)
        {

            if(lengthbytes != other.lengthbytes) return false;
            else if (flash_address != other.flash_address) return false; 
            else if(coding != other.coding) return false;
            else if(height != other.height) return false;
            else if (width != other.width) return false;
            else if (stride != other.stride) return false ;

            return true;
        }


        public Image Get_Image()
        {
            
            // When decoding yields null (no data, or an unsupported encoding), nothing is cached,
            // so each later call tries again.
            if (img == null)
            {
                if (imagedata != null)
                {
                    if (imagedata.Length > 0)
                    {
                        switch (this.coding)
                        {
                            case encoding.PNG_8bit: // It must be compatible with PNG_8bit, PNG_24bit, and PNG_32bit only. Not for PNG_pal and more.
                            case encoding.PNG_24bit:
                            case encoding.PNG_32bit:
                                // ImageConverter reads the bytes as an encoded image file, which
                                // suits PNG data stored whole.
                                ImageConverter _imageConverter = new ImageConverter();
                                img = (Image)_imageConverter.ConvertFrom(imagedata);
                                break;

                            default:
                                img = Convert_to_Image();
                                break;
                        }


                    }
                }
            }

            return img;
        }

        /// <summary>
        /// Handles L4, L8 and RGB332 by drawing pixel by pixel. It returns null for any other
        /// encoding.
        /// </summary>
        private Image Convert_to_Image()
        {



            switch (this.coding)
            {
                case encoding.L4:
                    {
                        Bitmap bitmap = new Bitmap(this.width, this.height);

                        //create base bitmap for image

                        for (int y = 0; y < bitmap.Height; y++)
                        {
                            for (int x = 0; x < bitmap.Width; x++)
                            {
                                // Pixels are numbered row by row across the whole image, two per
                                // byte. For example, with width 10, pixel (3,1) is index 13, so it
                                // reads the low nibble of byte 6.
                                int temp = y * width + x;

                                byte data = 0;

                                // Pixels past the end of the data stay 0 and come out fully
                                // transparent.
                                if ((temp / 2) < imagedata.Length)
                                {
                                    data = imagedata[temp / 2];
                                }


                                if ((temp % 2) == 0)
                                {
                                    // The high nibble holds even-numbered pixels. Multiplying by
                                    // 17 stretches 0 to 15 onto 0 to 255, so 15 gives 255.
                                    data = (byte)((data >> 4) * 17);
                                    // Luminance formats become white with the level as alpha, so
                                    // they show as coverage over a background.
                                    bitmap.SetPixel(x, y, System.Drawing.Color.FromArgb(data, 255, 255, 255));
                                }
                                else
                                {
                                    data = (byte)((data & 0xF) * 17 );
                                    bitmap.SetPixel(x, y, System.Drawing.Color.FromArgb(data, 255, 255, 255));
                                }
                            }
                        }

                        return bitmap;
                    }

                case encoding.L8:
                    {
                        Bitmap bitmap = new Bitmap(this.width, this.height);

                        //create base bitmap for image

                        for (int y = 0; y < bitmap.Height; y++)
                        {
                            for (int x = 0; x < bitmap.Width; x++)
                            {
                                int data_index = y * width + x;

                                byte data = 0;

                                if (data_index < imagedata.Length)
                                {
                                    data = imagedata[data_index];
                                }

                                bitmap.SetPixel(x, y, System.Drawing.Color.FromArgb(data, 255, 255, 255));
                            }
                        }
                        return bitmap;
                    }


                case encoding.RGB332:
                    {
                        Bitmap bitmap = new Bitmap(this.width, this.height);

                        //create base bitmap for image

                        for (int y = 0; y < bitmap.Height; y++)
                        {
                            for (int x = 0; x < bitmap.Width; x++)
                            {
                                int data_index = y * width + x;

                                byte data = 0;

                                if (data_index < imagedata.Length)
                                {
                                    data = imagedata[data_index];
                                }

                                // Each 3-bit field times 36 gives 0 to 252, and the 2-bit blue
                                // field times 84 gives 0 to 252. For example, 0xAB gives RGB (180,
                                // 72, 252).
                                bitmap.SetPixel(x, y, System.Drawing.Color.FromArgb((((data & 0xE0) >> 5) * 36), (((data & 0x1C) >> 2) * 36), ((data & 0x03) * 84)));
                            }
                        }
                        return bitmap;
                    }

                default:
                    break;
            }

            return null;
        }

        /// <summary>
        /// Uses a copied Bitmap disposed at the end. Pixels are read row by row in the same index
        /// order the decoders use. Any target format other than L4, L8 or RGB332 gives null.
        /// </summary>
        public static byte[] Convert_Bitmap_to_other_Format(Image sourceimg, MediaItem.encoding new_format)
        {


            switch (new_format)
            {
                case MediaItem.encoding.L4:
                    {
                        

                        using (Bitmap source_bitmap = new Bitmap(sourceimg))
                        {

                            // Two pixels per byte, continuing across row ends. With an odd pixel
                            // count, the final half byte is never written.
                            byte[] new_imagedata = new byte[source_bitmap.Width * source_bitmap.Height / 2];
                            byte tempbyte = 0;
                            int bitcount = 0;

                            for (int y = 0; y < source_bitmap.Height; y++)
                            {
                                for (int x = 0; x < source_bitmap.Width; x++)
                                {
                                    Color color = source_bitmap.GetPixel(x, y);

                                    if (bitcount % 2 == 0)
                                    {
                                        // The channel sum (0 to 765) times alpha/255, divided by
                                        // 48, gives 0 to 15. For example, opaque white gives
                                        // 765/48 = 15, so the high nibble is 0xF. This value goes
                                        // into the even pixel's high nibble.
                                        tempbyte = (byte)((((color.R + color.G + color.B) * color.A) / 255 / 48) << 4);
                                    }
                                    else
                                    {

                                        // The odd pixel fills the low nibble, and only then is the
                                        // whole byte stored.
                                        tempbyte |= (byte)(((color.R + color.G + color.B) * color.A) / 255 / 48);
                                        new_imagedata[bitcount / 2] = tempbyte;
                                    }

                                    bitcount++;
                                }
                            }

                            return new_imagedata;
                        }
                    }


                case MediaItem.encoding.L8:
                    {
                        

                        using (Bitmap source_bitmap = new Bitmap(sourceimg))
                        {

                            byte[] new_imagedata = new byte[source_bitmap.Width * source_bitmap.Height];

                            for (int y = 0; y < source_bitmap.Height; y++)
                            {

                                for (int x = 0; x < source_bitmap.Width; x++)
                                {
                                    Color color = source_bitmap.GetPixel(x, y);

                                    // The alpha-weighted channel average gives 0 to 255. For
                                    // example, white at alpha 128 gives 765*128/255 = 384, and
                                    // 384/3 = 128.
                                    new_imagedata[(y * source_bitmap.Width) + x] = (byte)(((color.R + color.G + color.B) * color.A) / 255 / 3);

                                }
                            }

                            return new_imagedata;
                        }
                    }


                case MediaItem.encoding.RGB332:
                    {


                        using (Bitmap source_bitmap = new Bitmap(sourceimg))
                        {

                            byte[] new_imagedata = new byte[source_bitmap.Width * source_bitmap.Height];

                            for (int y = 0; y < source_bitmap.Height; y++)
                            {

                                for (int x = 0; x < source_bitmap.Width; x++)
                                {
                                    Color color = source_bitmap.GetPixel(x, y);

                                    // Dividing red and green by 36 gives 0 to 7, and blue by 84
                                    // gives 0 to 3. For example, (200, 100, 255) gives 5<<5 | 2<<2
                                    // | 3 = 171.
                                    new_imagedata[(y * source_bitmap.Width) + x] = (byte)((((color.R / 36) << 5) | ((color.G / 36) << 2) | (color.B / 84)));

                                }
                            }

                            return new_imagedata;
                        }
                    }
            }


            return null;
        }

        public string Get_Info()
        {
            // The size uses the loaded data length when data is present and lengthbytes otherwise,
            // divided by 1024 with integer division, so 1500 bytes shows as 1 KBytes.
            return name + ": " + width.ToString() + " X " + height.ToString() + " px, Coding = " + coding.ToString() + ", " + ((imagedata != null ? (long)imagedata.Length : lengthbytes) / 1024).ToString() + " KBytes.";
        }

    }
}
