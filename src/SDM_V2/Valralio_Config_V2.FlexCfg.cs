using System;
using Valralio.SDM_V2.DataTypes;

namespace Valralio.SDM_V2
{
    /// <summary>
    /// The configuration image (plain version, issue 7 owns the full one): a 48-byte header
    /// (AA 55 AA, generation, image length at 4, directory entry count at 8, device type at 12,
    /// option bits at 32), the directory of 7-byte entries (Write_FlexCfg_Entry) and the sections,
    /// whose addresses count from the end of the directory.
    /// </summary>
    public partial class Valralio_Config_V2
    {
        private const int FLEXCFG_HEADER_BYTES = 48;
        private const int FLEXCFG_MAX_ENTRIES = 128;
        private const int FLEXCFG_MAX_DATA = 0x100000;

        /// <summary>
        /// Key of the configuration files; a placeholder.
        /// </summary>
        private static readonly string bfo = "CONFIG_FILE_KEY_PLACEHOLDER";

        /// <summary>
        /// The image is the same for a file and for the device.
        /// </summary>
        public byte[] FlexCfg_Export_Config_to_Array(bool for_file)
        {
            byte[] dir = new byte[FLEXCFG_MAX_ENTRIES * 7];
            byte[] data = new byte[FLEXCFG_MAX_DATA];
            int cur_idx = 0;
            int self_bytes = 0;

            // Per-channel display refresh (low nibble) and filter (high nibble), in DataBuffer order
            display_refresh_filter_rates.Clear();
            foreach (DataChannel d in DataBuffer)
                display_refresh_filter_rates.Add((byte)((d.display_refresh & 0x0F) | (d.display_filter << 4)));

            Write_FUNCTION_POINTERS(dir, ref cur_idx, data, ref self_bytes);
            Write_DISPLAY_PAGES(dir, ref cur_idx, data, ref self_bytes);
            Write_DISPLAY_ELEMENTS(dir, ref cur_idx, data, ref self_bytes);
            Write_DISPLAY_PAGE_ITEMS(dir, ref cur_idx, data, ref self_bytes);
            Write_config_notes(dir, ref cur_idx, data, ref self_bytes);
            Write_LOGREVIEW_DATASETS(dir, ref cur_idx, data, ref self_bytes);
            Write_FACTORS_LOGREVIEW(dir, ref cur_idx, data, ref self_bytes);
            Write_CUSTOM_STRINGS(dir, ref cur_idx, data, ref self_bytes);
            Write_ANALOG_INPUTS(dir, ref cur_idx, data, ref self_bytes);
            Write_DIGITAL_INPUTS(dir, ref cur_idx, data, ref self_bytes);
            Write_FREQUENCY_INPUTS(dir, ref cur_idx, data, ref self_bytes);
            Write_AUX_OUTPUTS(dir, ref cur_idx, data, ref self_bytes);
            Write_LED_OUTPUTS(dir, ref cur_idx, data, ref self_bytes);
            Write_CAN_DEVICE_NAMES(dir, ref cur_idx, data, ref self_bytes);
            Write_CAN_PORT_SETUP(dir, ref cur_idx, data, ref self_bytes);
            Write_CAN_RX_DATA(dir, ref cur_idx, data, ref self_bytes);
            Write_CAN_TX_DATA(dir, ref cur_idx, data, ref self_bytes);
            Write_RS232_PORT_SETUP(dir, ref cur_idx, data, ref self_bytes);
            Write_RS232_RX_DATA(dir, ref cur_idx, data, ref self_bytes);
            Write_LIN_PORT_SETUP(dir, ref cur_idx, data, ref self_bytes);
            Write_LIN_RX_DATA(dir, ref cur_idx, data, ref self_bytes);
            Write_CUSTOM_FLAGS(dir, ref cur_idx, data, ref self_bytes);
            Write_INTERN_CHANNELS(dir, ref cur_idx, data, ref self_bytes);
            Write_ANALYSIS_MATH_CHANNELS(dir, ref cur_idx, data, ref self_bytes);
            Write_ANALYSIS_TABLE_2D(dir, ref cur_idx, data, ref self_bytes);
            Write_ANALYSIS_TABLE_3D(dir, ref cur_idx, data, ref self_bytes);
            Write_CHANNEL_LOG_RATES(dir, ref cur_idx, data, ref self_bytes);
            Write_CHANNEL_FILTER_LIST(dir, ref cur_idx, data, ref self_bytes);
            Write_TRACK_DATA(dir, ref cur_idx, data, ref self_bytes);
            Write_THEMES_COLORS(dir, ref cur_idx, data, ref self_bytes);
            Write_COMBUSTION_FLOW_SETUP(dir, ref cur_idx, data, ref self_bytes);
            Write_Items(dir, ref cur_idx, data, ref self_bytes, CFGTYP.user_bitfields, USER_Bitfields);
            Write_Items(dir, ref cur_idx, data, ref self_bytes, CFGTYP.user_counters, USER_Counters);
            Write_Items(dir, ref cur_idx, data, ref self_bytes, CFGTYP.engine_log_entries, ENGLOG_Items);

            byte[] image = new byte[FLEXCFG_HEADER_BYTES + cur_idx + self_bytes];
            int h = 0;
            nb.ByteAccessHelper.SetByteInByteArray(image, ref h, 0xAA);
            nb.ByteAccessHelper.SetByteInByteArray(image, ref h, 0x55);
            nb.ByteAccessHelper.SetByteInByteArray(image, ref h, 0xAA);
            nb.ByteAccessHelper.SetByteInByteArray(image, ref h, (byte)CONFIG_GENERATION.SDM_V2);
            nb.ByteAccessHelper.SetUInt32InByteArray(image, ref h, (uint)image.Length);
            nb.ByteAccessHelper.SetUInt16InByteArray(image, ref h, (ushort)(cur_idx / 7));
            h = 12;
            nb.ByteAccessHelper.SetUInt32InByteArray(image, ref h, (uint)device_id.type);
            h = 32;
            nb.ByteAccessHelper.SetUInt16InByteArray(image, ref h, device_id.options_register);
            Array.Copy(dir, 0, image, FLEXCFG_HEADER_BYTES, cur_idx);
            Array.Copy(data, 0, image, FLEXCFG_HEADER_BYTES + cur_idx, self_bytes);
            return image;
        }

        /// <summary>
        /// Items that read themselves back (Byte_To_From), one after the other.
        /// </summary>
        private void Write_Items(byte[] buf, ref int cur_idx, byte[] self_buf, ref int self_bytes, CFGTYP type, System.Collections.Generic.List<object> items)
        {
            Write_FlexCfg_Entry(buf, ref cur_idx, type, items.Count, self_bytes);
            foreach (Byte_To_From t in items)
            {
                byte[] temp_arr = t.Get_Bytes();
                Array.Copy(temp_arr, 0, self_buf, self_bytes, temp_arr.Length);
                self_bytes += temp_arr.Length;
            }
        }

        /// <summary>
        /// Reads the sections of an image made by FlexCfg_Export_Config_to_Array into this model:
        /// the inputs, user bitfields and counters, engine log items and notes. Sections this model
        /// does not read are skipped.
        /// </summary>
        public void FlexCfg_Fill_Config_from_Array(byte[] image)
        {
            if (image == null || image.Length < FLEXCFG_HEADER_BYTES || image[0] != 0xAA || image[1] != 0x55 || image[2] != 0xAA)
                return;
            int entries = nb.ByteAccessHelper.GetUInt16FromByteArray(image, 8);
            int data_start = FLEXCFG_HEADER_BYTES + 7 * entries;
            for (int e = 0; e < entries; e++)
            {
                Read_FlexCfg_Entry(image, FLEXCFG_HEADER_BYTES + 7 * e, out byte type, out ushort count, out int address);
                int offset = data_start + address;
                switch ((CFGTYP)type)
                {
                    case CFGTYP.analog_inputs: Read_Items(image, offset, count, AN_Inputs); break;
                    case CFGTYP.digital_inputs: Read_Items(image, offset, count, DI_Inputs); break;
                    case CFGTYP.frequency_inputs: Read_Items(image, offset, count, FREQ_Inputs); break;
                    case CFGTYP.math_channels: Read_Math_Channels(image, offset, count); break;
                    case CFGTYP.user_bitfields: Decode_User_Bitfields(image, offset, count); break;
                    case CFGTYP.user_counters: Decode_User_Counters(image, offset, count); break;
                    case CFGTYP.engine_log_entries: Decode_Engine_Log_Items(image, offset, count); break;
                    case CFGTYP.channel_labels: Decode_Channel_Names(image, offset, count); break;
                    case CFGTYP.flag_labels: Decode_Flag_Names(image, offset, count); break;
                    case CFGTYP.flag_ref_channels: Decode_Flag_Ref_Sources(image, offset, count); break;
                    case CFGTYP.flag_masks: Decode_Flag_Masks(image, offset, count); break;
                    case CFGTYP.media: Decode_User_Media_Library(image, offset, count); break;
                    case CFGTYP.config_notes:
                        Notes.Clear();
                        for (int n = 0; n < count; n++)
                            Notes.Add(System.Text.Encoding.ASCII.GetString(image, offset + 64 * n, 64).TrimEnd('\0').ToCharArray());
                        break;
                }
            }
            Compile_Configuration();
        }

        /// <summary>
        /// Fixed hardware items keep their place: entry n goes back into items[n].
        /// </summary>
        private static void Read_Items(byte[] image, int offset, int count, System.Collections.Generic.List<object> items)
        {
            for (int n = 0; n < count && n < items.Count; n++)
            {
                Byte_To_From item = (Byte_To_From)items[n];
                byte[] raw = new byte[item.Size_Bytes()];
                Array.Copy(image, offset, raw, 0, raw.Length);
                offset += item.Set_from_Bytes(raw);
            }
        }

        private void Read_Math_Channels(byte[] image, int offset, int count)
        {
            MATH_Channels.Clear();
            for (int n = 0; n < count; n++)
            {
                MATH_Channel m = new MATH_Channel(this);
                byte[] raw = new byte[m.Size_Bytes()];
                Array.Copy(image, offset, raw, 0, raw.Length);
                offset += m.Set_from_Bytes(raw);
                MATH_Channels.Add(m);
            }
        }
    }
}
