/*
 * Builds the device's binary configuration image from this model and reads such an image back into
 * it. Export runs one writer per section: each writer appends a 7-byte directory entry (type,
 * count and an address counted from the start of the section data) to one scratch buffer and
 * appends its payload to another. The header, the directory and the data are then joined into one
 * array. Import walks the directory, decodes each known section by type, and ignores unknown ones.
 * It then compiles the configuration and puts the labels and item texts back by position, so both
 * sides must enumerate channels and items in the same order.
 */
using System;
using System.Linq;
using Valralio.SDM_V2.DataTypes;
using Valralio.SDM_V2.Display_Pages;
using Valralio.SDM_V2.Display_Pages.Display_Objects;

namespace Valralio.SDM_V2
{
    /// <summary>
    /// The configuration image, the same for the device and for files: a 48-byte header
    /// (AA 55 AA, generation, image length at 4, directory entry count at 8, device type at 12,
    /// option bits at 32), the directory of 7-byte entries (Write_FlexCfg_Entry) and the sections,
    /// whose addresses count from the end of the directory.
    /// </summary>
    public partial class Valralio_Config_V2
    {
        /// <summary>
        /// The header takes bytes 0 to 47, and the directory begins at 48. Section addresses are
        /// relative to 48 + 7 × entry count, so they do not depend on the header size.
        /// </summary>
        private const int FLEXCFG_HEADER_BYTES = 48;
        /// <summary>
        /// This sets the size of the scratch directory buffer: 128 entries × 7 bytes = 896 bytes.
        /// Only the cur_idx bytes actually written are copied into the image.
        /// </summary>
        private const int FLEXCFG_MAX_ENTRIES = 128;
        /// <summary>
        /// This is a 1 MiB scratch area for section payloads. Only the first self_bytes bytes end
        /// up in the image.
        /// </summary>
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
            // cur_idx counts directory bytes and grows by 7 per entry. self_bytes counts payload
            // bytes, and each entry records it as the address of its section.
            int cur_idx = 0;
            int self_bytes = 0;

            // Per-channel display refresh (low nibble) and filter (high nibble), in DataBuffer order
            display_refresh_filter_rates.Clear();
            // The list is rebuilt before any section is written. Each byte packs the refresh rate
            // in the low nibble and the filter in the high nibble. For example, refresh 3 and
            // filter 2 give 0x23.
            foreach (DataChannel d in DataBuffer)
                display_refresh_filter_rates.Add((byte)((d.display_refresh & 0x0F) | (d.display_filter << 4)));

            // The order of these calls fixes both the directory order and the section addresses.
            // The reader decodes pages_data only after it has seen a pages_list entry, and it
            // reads CAN, RS232 and LIN receive data using counts from the port setup sections. So
            // port setup must stay ahead of receive data, and the pages list ahead of the pages
            // data.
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
            // These three lists go through the generic writer: an item count, then each item's own
            // bytes back to back.
            Write_Items(dir, ref cur_idx, data, ref self_bytes, CFGTYP.user_bitfields, USER_Bitfields);
            Write_Items(dir, ref cur_idx, data, ref self_bytes, CFGTYP.user_counters, USER_Counters);
            Write_Items(dir, ref cur_idx, data, ref self_bytes, CFGTYP.engine_log_entries, ENGLOG_Items);
            Write_CHANNEL_LABELS(dir, ref cur_idx, data, ref self_bytes);
            // This writer adds one directory entry per settings category, so the number of entries
            // it contributes depends on which categories have settings.
            Write_FUNCTION_SETTINGS(dir, ref cur_idx, data, ref self_bytes);

            // The image size is header + directory + payload. For example, 40 entries and 5000
            // payload bytes give 48 + 280 + 5000 = 5328 bytes.
            byte[] image = new byte[FLEXCFG_HEADER_BYTES + cur_idx + self_bytes];
            int h = 0;
            // The AA 55 AA signature in bytes 0 to 2 is what both import entry points check before
            // reading anything else.
            nb.ByteAccessHelper.SetByteInByteArray(image, ref h, 0xAA);
            nb.ByteAccessHelper.SetByteInByteArray(image, ref h, 0x55);
            nb.ByteAccessHelper.SetByteInByteArray(image, ref h, 0xAA);
            // Byte 3 holds the generation. Valralio_Config_from_Array accepts only SDM_V2.
            nb.ByteAccessHelper.SetByteInByteArray(image, ref h, (byte)CONFIG_GENERATION.SDM_V2);
            // Bytes 4 to 7 hold the total image length, including the header.
            nb.ByteAccessHelper.SetUInt32InByteArray(image, ref h, (uint)image.Length);
            // Bytes 8 and 9 hold the entry count. Dividing by 7 is exact because every directory
            // entry adds 7 bytes to cur_idx.
            nb.ByteAccessHelper.SetUInt16InByteArray(image, ref h, (ushort)(cur_idx / 7));
            // Jumping to 12 leaves bytes 10 and 11 zero, as the new array was zero-filled.
            h = 12;
            // Bytes 12 to 15 hold the device type. The importer passes it to the device factory to
            // choose which configuration class to create.
            nb.ByteAccessHelper.SetUInt32InByteArray(image, ref h, (uint)device_id.type);
            h = 32;
            // Bytes 32 and 33 hold the option bits. Bytes 16 to 31 and 34 to 47 stay zero.
            nb.ByteAccessHelper.SetUInt16InByteArray(image, ref h, device_id.options_register);
            Array.Copy(dir, 0, image, FLEXCFG_HEADER_BYTES, cur_idx);
            // The payload is placed directly after the directory, which is where the reader's
            // data_start points.
            Array.Copy(data, 0, image, FLEXCFG_HEADER_BYTES + cur_idx, self_bytes);
            return image;
        }

        /// <summary>
        /// The labels of the compiled channels, in buffer order, in slots of DEV_max_label_length
        /// bytes (read back by Decode_Channel_Names); then the texts the item records lack
        /// (Item_Texts): their count (16 bits) and each text as a length byte and its characters.
        /// </summary>
        private void Write_CHANNEL_LABELS(byte[] buf, ref int cur_idx, byte[] self_buf, ref int self_bytes)
        {
            // The entry's count is the number of buffer channels. The reader uses that count to
            // find where the item texts begin: offset + count × DEV_max_label_length.
            Write_FlexCfg_Entry(buf, ref cur_idx, CFGTYP.channel_labels, DataBuffer.Count, self_bytes);
            foreach (DataChannel d in DataBuffer)
            {
                // Encoding.ASCII turns characters outside ASCII into '?'.
                byte[] temp_arr = System.Text.Encoding.ASCII.GetBytes(d.label);
                // A label longer than the slot is cut off. A shorter one is left zero-padded,
                // because the scratch buffer starts zeroed and each slot is written once.
                Array.Copy(temp_arr, 0, self_buf, self_bytes, Math.Min(temp_arr.Length, DEV_max_label_length));
                // The position always advances by a full slot, whatever the label's length, so
                // slot n begins at n × DEV_max_label_length.
                self_bytes += DEV_max_label_length;
            }
            System.Collections.Generic.List<object> items = Item_Texts();
            // The text count goes first as 16 bits, so the reader knows how many length-prefixed
            // strings follow.
            nb.ByteAccessHelper.SetUInt16InByteArray(self_buf, ref self_bytes, (ushort)items.Count);
            foreach (object o in items)
            {
                byte[] text = System.Text.Encoding.ASCII.GetBytes(Item_Text(o, null));
                // The length is capped at 255 so it fits in one byte. For example, a 300-character
                // equation is stored and read back as its first 255 characters.
                self_buf[self_bytes] = (byte)Math.Min(text.Length, 255);
                Array.Copy(text, 0, self_buf, self_bytes + 1, self_buf[self_bytes]);
                // The position advances past the length byte and the stored characters, using the
                // capped length rather than the full text length.
                self_bytes += 1 + self_buf[self_bytes];
            }
        }

        /// <summary>
        /// The items whose text no record carries, in the order the channel-labels section holds
        /// them: the labels of the inputs, internal channels, outputs and bus receive channels
        /// (a channel that is not compiled has no buffer label), the math channels' equations, the
        /// transmit messages' names and the text settings' texts.
        /// </summary>
        private System.Collections.Generic.List<object> Item_Texts()
        {
            // The reader pairs texts with items purely by index. Adding, removing or reordering
            // any of these lists, or changing how many items one holds between export and import,
            // shifts every later text onto the wrong item. Only settings of the text kind are
            // included.
            return AN_Inputs.Concat(DI_Inputs).Concat(FREQ_Inputs).Concat(INT_Channels).Concat(COMBUSTION_Channels).Concat(AUX_Outputs).Concat(LED_Outputs)
                .Concat(CAN_Buses.Cast<CAN_Protocol>().SelectMany(b => b.rx_list))
                .Concat(RS232_Buses.Cast<RS232_Protocol>().SelectMany(b => b.rx_list))
                .Concat(LIN_Buses.Cast<LIN_Protocol>().SelectMany(b => b.rx_list))
                .Concat(MATH_Channels)
                .Concat(CAN_Buses.Cast<CAN_Protocol>().SelectMany(b => b.tx_list))
                .Concat(FUNCTION_Settings.Cast<Valralio.SETTINGS.DSet>().Where(s => s.kind == Valralio.SETTINGS.DSet.KIND.text)).ToList();
        }

        /// <summary>
        /// An item's text (label, equation or name); a text given is put in its place first.
        /// </summary>
        private static string Item_Text(object item, string text)
        {
            // Math channels are tested first, so their text is the equation rather than a label. A
            // given text replaces the equation's characters, and the result is read back through
            // EQUATION.
            if (item is MATH_Channel m)
            {
                if (text != null) m.equation.equ_arr = text.ToCharArray();
                return m.EQUATION;
            }
            // With a null text, the current label is assigned back to itself and returned, so the
            // same call serves as both getter and setter.
            if (item is DataChannel d) return d.label = text ?? d.label;
            if (item is AUX_Output a) return a.label = text ?? a.label;
            if (item is LED_RGB l) return l.label = text ?? l.label;
            if (item is Valralio.SETTINGS.DSet s) return s.str_value = text ?? s.str_value;
            // Any item that is not one of the types above is cast to CAN_TX_Message. An item of
            // any other type throws InvalidCastException.
            CAN_TX_Message t = (CAN_TX_Message)item;
            return t.name = text ?? t.name;
        }

        /// <summary>
        /// The texts that follow the buffer labels of the channel-labels section at offset.
        /// </summary>
        private static System.Collections.Generic.List<string> Read_Item_Texts(byte[] data, int offset)
        {
            var texts = new System.Collections.Generic.List<string>();
            // The layout matches Write_CHANNEL_LABELS: a 16-bit count, then for each text one
            // length byte followed by that many ASCII characters.
            int count = nb.ByteAccessHelper.GetUInt16FromByteArray(data, offset);
            offset += 2;
            for (int n = 0; n < count; n++)
            {
                texts.Add(System.Text.Encoding.ASCII.GetString(data, offset + 1, data[offset]));
                // The reader steps past the length byte and the text, mirroring the writer's
                // advance.
                offset += 1 + data[offset];
            }
            return texts;
        }

        /// <summary>
        /// One section per settings category (functions_settings_*): each setting that holds a
        /// value as its ID and its value, 16 bits each (read back by Decode_Function_Settings).
        /// </summary>
        private void Write_FUNCTION_SETTINGS(byte[] buf, ref int cur_idx, byte[] self_buf, ref int self_bytes)
        {
            // Group-kind settings carry no value and are skipped. The category key is written
            // directly as the entry type, so each category appears once, in the order it is first
            // met in FUNCTION_Settings.
            foreach (var category in FUNCTION_Settings.Cast<Valralio.SETTINGS.DSet>().Where(s => s.kind != Valralio.SETTINGS.DSet.KIND.group).GroupBy(s => s.scat))
            {
                Write_FlexCfg_Entry(buf, ref cur_idx, category.Key, category.Count(), self_bytes);
                foreach (Valralio.SETTINGS.DSet s in category)
                {
                    nb.ByteAccessHelper.SetUInt16InByteArray(self_buf, ref self_bytes, s.ID);
                    // Each setting takes 4 bytes. The value is stored as 16 bits and the reader
                    // casts it back to short, so -5 is written as 0xFFFB and read back as -5.
                    nb.ByteAccessHelper.SetUInt16InByteArray(self_buf, ref self_bytes, (ushort)s.num_value);
                }
            }
        }

        /// <summary>
        /// Each 4-byte pair is matched by ID against every setting, ignoring the category. Every
        /// setting with that ID takes the value, and an ID with no match is skipped.
        /// </summary>
        private void Decode_Function_Settings(byte[] data, int offset, int count)
        {
            for (int n = 0; n < count; n++)
            {
                // Pair n starts at offset + 4n, with the ID first and the value at +2.
                ushort id = nb.ByteAccessHelper.GetUInt16FromByteArray(data, offset + 4 * n);
                foreach (Valralio.SETTINGS.DSet s in FUNCTION_Settings)
                {
                    if (s.ID == id)
                        s.num_value = (short)nb.ByteAccessHelper.GetUInt16FromByteArray(data, offset + 4 * n + 2);
                }
            }
        }

        /// <summary>
        /// Items that read themselves back (Byte_To_From), one after the other.
        /// </summary>
        private void Write_Items(byte[] buf, ref int cur_idx, byte[] self_buf, ref int self_bytes, CFGTYP type, System.Collections.Generic.List<object> items)
        {
            // No sizes are stored, so a reader has to know each item's byte length to walk this
            // section.
            Write_FlexCfg_Entry(buf, ref cur_idx, type, items.Count, self_bytes);
            foreach (Byte_To_From t in items)
            {
                byte[] temp_arr = t.Get_Bytes();
                Array.Copy(temp_arr, 0, self_buf, self_bytes, temp_arr.Length);
                self_bytes += temp_arr.Length;
            }
        }

        /// <summary>
        /// A new configuration of the device type an image names (type at 12, option bits at 32),
        /// filled from the image; null when the data is not a V2 configuration image.
        /// </summary>
        public static object Valralio_Config_from_Array(byte[] image, CONFIG_GENERATION generation)
        {
            // The method returns null for a wrong generation, a null or too-short array, or a
            // missing AA 55 AA signature.
            if (generation != CONFIG_GENERATION.SDM_V2 || image == null || image.Length < FLEXCFG_HEADER_BYTES || image[0] != 0xAA || image[1] != 0x55 || image[2] != 0xAA)
                return null;
            uint deviceCode = nb.ByteAccessHelper.GetUInt32FromByteArray(image, 12);
            ushort deviceVariant = nb.ByteAccessHelper.GetUInt16FromByteArray(image, 32);
            // The factory chooses the model from the type code and option bits. If the result is
            // not a Valralio_Config_V2, the as-cast gives null and null is returned without
            // filling.
            Valralio_Config_V2 configuration = ValralioDevicesFactory.CreateValralioDeviceConfiguration(deviceCode, deviceVariant) as Valralio_Config_V2;
            if (configuration != null)
                configuration.FlexCfg_Fill_Config_from_Array(image);
            return configuration;
        }

        /// <summary>
        /// Reads the sections of an image made by FlexCfg_Export_Config_to_Array into this model:
        /// fixed hardware items (inputs, outputs, buses, internal channels) in place, the lists
        /// anew. Channel labels go back on the compiled channels in buffer order, and the texts
        /// the records lack on their items.
        /// </summary>
        public void FlexCfg_Fill_Config_from_Array(byte[] image)
        {
            // The same signature and size checks apply here. An image that fails them leaves the
            // model untouched.
            if (image == null || image.Length < FLEXCFG_HEADER_BYTES || image[0] != 0xAA || image[1] != 0x55 || image[2] != 0xAA)
                return;
            int entries = nb.ByteAccessHelper.GetUInt16FromByteArray(image, 8);
            // Section addresses are relative to the end of the directory. For example, 40 entries
            // put the data at 48 + 280 = 328.
            int data_start = FLEXCFG_HEADER_BYTES + 7 * entries;
            // -1 means no pages list has been seen yet. Decode_Display_Pages does nothing while it
            // stays -1.
            int pages_list_offset = -1;
            // channel_names is filled by the channel_labels decoder and applied only after
            // compiling, below.
            channel_names.Clear();
            // This stays empty when the image has no channel_labels section, and then no item
            // texts are applied.
            System.Collections.Generic.List<string> item_texts = new System.Collections.Generic.List<string>();
            for (int e = 0; e < entries; e++)
            {
                Read_FlexCfg_Entry(image, FLEXCFG_HEADER_BYTES + 7 * e, out byte type, out ushort count, out int address);
                int offset = data_start + address;
                // Types not listed here have no case and are skipped.
                switch ((CFGTYP)type)
                {
                    // Only the position is recorded here. The list is consumed when the pages_data
                    // entry arrives later.
                    case CFGTYP.pages_list: pages_list_offset = offset; break;
                    case CFGTYP.pages_data: Decode_Display_Pages(image, pages_list_offset, offset, count); break;
                    case CFGTYP.custom_strings: Read_New_Items(image, offset, count, CUSTOM_Strings, () => new CUSTOM_String(this)); break;
                    case CFGTYP.analog_inputs: Read_Items(image, offset, count, AN_Inputs); break;
                    case CFGTYP.digital_inputs: Read_Items(image, offset, count, DI_Inputs); break;
                    case CFGTYP.frequency_inputs: Read_Items(image, offset, count, FREQ_Inputs); break;
                    case CFGTYP.aux_outputs: Decode_Aux_Outputs(image, offset, count); break;
                    case CFGTYP.led_outputs: Decode_LED_Outputs(image, offset, count); break;
                    case CFGTYP.can_device_labels: Decode_CAN_Device_Names(image, offset, count); break;
                    case CFGTYP.can_port_setup: Decode_CAN_Port_Setup(image, offset, count); break;
                    // The number of channels per bus comes from CAN_RX_Items, which the
                    // can_port_setup entry sets. That entry therefore has to be decoded first.
                    case CFGTYP.can_rx_data: Decode_CAN_RX_Data(image, offset); break;
                    case CFGTYP.can_tx_data: Decode_CAN_TX_Data(image, offset, count); break;
                    // ToList copies only the references, so the decoder writes into the buses' own
                    // hardware objects and receive lists. RS232 and LIN share the same decoders.
                    case CFGTYP.rs232_port_setup: Decode_Serial_Port_Setup(image, offset, count, RS232_Buses.Cast<RS232_Protocol>().Select(b => b.hardware).ToList()); break;
                    case CFGTYP.rs232_rx_data: Decode_Serial_RX_Data(image, offset, RS232_Buses.Cast<RS232_Protocol>().Select(b => b.hardware).ToList(), RS232_Buses.Cast<RS232_Protocol>().Select(b => b.rx_list).ToList()); break;
                    case CFGTYP.lin_port_setup: Decode_Serial_Port_Setup(image, offset, count, LIN_Buses.Cast<LIN_Protocol>().Select(b => b.hardware).ToList()); break;
                    case CFGTYP.lin_rx_data: Decode_Serial_RX_Data(image, offset, LIN_Buses.Cast<LIN_Protocol>().Select(b => b.hardware).ToList(), LIN_Buses.Cast<LIN_Protocol>().Select(b => b.rx_list).ToList()); break;
                    case CFGTYP.custom_flags: Decode_User_Flags(image, offset, count); break;
                    case CFGTYP.internal_channels: Decode_Intern_Channels(image, offset); break;
                    case CFGTYP.math_channels: Read_New_Items(image, offset, count, MATH_Channels, () => new MATH_Channel(this)); break;
                    case CFGTYP.tables_2d: Read_New_Items(image, offset, count, MATH_2D_Tables, () => new MATH_Table_2D(this)); break;
                    case CFGTYP.track_data: Decode_Tracks(image, offset, count); break;
                    case CFGTYP.custom_colors: Decode_Color_Themes(image, offset, count); break;
                    case CFGTYP.combustion_intern_channels: Read_Items(image, offset, count, COMBUSTION_Channels); break;
                    case CFGTYP.hs_analog_inputs: Decode_HS_Analog_Inputs(image, offset, count); break;
                    case CFGTYP.trigger_setup: Decode_Trigger_Setup(image, offset); break;
                    case CFGTYP.user_bitfields: Decode_User_Bitfields(image, offset, count); break;
                    case CFGTYP.user_counters: Decode_User_Counters(image, offset, count); break;
                    case CFGTYP.engine_log_entries: Decode_Engine_Log_Items(image, offset, count); break;
                    case CFGTYP.channel_labels:
                        Decode_Channel_Names(image, offset, count);
                        // The item texts begin right after the count fixed-size label slots.
                        item_texts = Read_Item_Texts(image, offset + count * DEV_max_label_length);
                        break;
                    case CFGTYP.flag_labels: Decode_Flag_Names(image, offset, count); break;
                    case CFGTYP.flag_ref_channels: Decode_Flag_Ref_Sources(image, offset, count); break;
                    case CFGTYP.flag_masks: Decode_Flag_Masks(image, offset, count); break;
                    case CFGTYP.media: Decode_User_Media_Library(image, offset, count); break;
                    case CFGTYP.functions_settings_generic:
                    case CFGTYP.functions_settings_shift_light:
                    case CFGTYP.functions_settings_pages:
                    case CFGTYP.functions_settings_alarms:
                    case CFGTYP.functions_settings_lap_timing:
                    case CFGTYP.functions_settings_logging:
                    case CFGTYP.functions_settings_vehicle:
                    case CFGTYP.functions_settings_engine:
                    case CFGTYP.functions_settings_gps:
                    case CFGTYP.functions_settings_imu:
                    case CFGTYP.functions_settings_combustion:
                    case CFGTYP.functions_settings_knock:
                        Decode_Function_Settings(image, offset, count); break;
                    case CFGTYP.config_notes:
                        Notes.Clear();
                        for (int n = 0; n < count; n++)
                            Notes.Add(System.Text.Encoding.ASCII.GetString(image, offset + 64 * n, 64).TrimEnd('\0').ToCharArray());
                        break;
                }
            }
            // Buffer labels are applied only after Compile_Configuration and by position, so the
            // buffer must come out in the same channel order it had at export.
            Compile_Configuration();
            // Surplus names, or buffer channels without a name, are left alone.
            for (int n = 0; n < channel_names.Count && n < DataBuffer.Count; n++)
                ((DataChannel)DataBuffer[n]).label = channel_names[n];
            // The item list is rebuilt from the freshly decoded model and paired with the stored
            // texts by index.
            System.Collections.Generic.List<object> items = Item_Texts();
            for (int n = 0; n < item_texts.Count && n < items.Count; n++)
                Item_Text(items[n], item_texts[n]);
        }

        /// <summary>
        /// Fixed hardware items keep their place: entry n goes back into items[n].
        /// </summary>
        private static void Read_Items(byte[] image, int offset, int count, System.Collections.Generic.List<object> items)
        {
            // Entries beyond the list's length are ignored, since fixed hardware lists are not
            // grown.
            for (int n = 0; n < count && n < items.Count; n++)
            {
                Byte_To_From item = (Byte_To_From)items[n];
                byte[] raw = new byte[item.Size_Bytes()];
                Array.Copy(image, offset, raw, 0, raw.Length);
                // The position advances by the count Set_from_Bytes returns, not by the buffer
                // size given to it.
                offset += item.Set_from_Bytes(raw);
            }
        }


        /// <summary>
        /// Lists made anew from the image: count items made by make, one after the other.
        /// </summary>
        private static void Read_New_Items(byte[] image, int offset, int count, System.Collections.Generic.List<object> items, Func<Byte_To_From> make)
        {
            // The target list is emptied first, so the image fully replaces any custom strings,
            // math channels or tables.
            items.Clear();
            for (int n = 0; n < count; n++)
            {
                Byte_To_From item = make();
                byte[] raw = new byte[item.Size_Bytes()];
                Array.Copy(image, offset, raw, 0, raw.Length);
                item.Set_from_Bytes(raw);
                // Here the position advances by Size_Bytes of a freshly made item, so every item
                // in the section is taken to have that size.
                offset += raw.Length;
                items.Add(item);
            }
        }

        /// <summary>
        /// Each page is rebuilt from the template of Pages_Selection it came from: a fixed page
        /// (found by its REF_IDX) takes back its settings' values, a custom page its theme and
        /// its objects.
        /// </summary>
        private void Decode_Display_Pages(byte[] data, int list_offset, int offset, int count)
        {
            // Without a pages list, the current pages are kept unchanged.
            if (list_offset < 0)
                return;
            Display_Pages.Clear();
            for (int n = 0; n < count; n++)
            {
                // Each list entry is 3 bytes: a REF_IDX byte, then a 16-bit offset into the pages
                // data. For example, page 2 reads its REF_IDX at list_offset + 6 and its offset at
                // list_offset + 7.
                int ref_idx = data[list_offset + 3 * n];
                int pos = offset + nb.ByteAccessHelper.GetUInt16FromByteArray(data, list_offset + 3 * n + 1);
                // A fixed template with the same REF_IDX is preferred. Otherwise the first custom
                // template is used, and if neither exists the page is skipped.
                Display_Page_V2 template = Pages_Selection.Cast<Display_Page_V2>().FirstOrDefault(p => !p.is_custom && p.REF_IDX == ref_idx)
                    ?? Pages_Selection.Cast<Display_Page_V2>().FirstOrDefault(p => p.is_custom);
                if (template == null)
                    continue;
                Display_Page_V2 page = new Display_Page_V2(this, template);
                // The stored REF_IDX is kept even when the page fell back to the custom template.
                page.REF_IDX = ref_idx;
                if (page.is_custom)
                {
                    // In a page record, byte 1 holds the object or value count and byte 2 the
                    // theme.
                    page.theme = data[pos + 2];
                    page.Settings.Clear();
                    for (int o = 0; o < data[pos + 1]; o++)
                    {
                        byte[] raw = new byte[BASE_Graph_Obj.RAW_BYTES];
                        // Object o starts at CUSTOM_HEADER_BYTES + o × RAW_BYTES within the page
                        // record.
                        Array.Copy(data, pos + Display_Page_V2.CUSTOM_HEADER_BYTES + o * raw.Length, raw, 0, raw.Length);
                        object obj = BASE_Graph_Obj.Create_New_Object_from_Bytes(raw, this, page, false);
                        // Objects the factory cannot create are dropped rather than added as null.
                        if (obj != null)
                            page.Settings.Add(obj);
                    }
                }
                else
                {
                    int s = 0;
                    foreach (Display_Page_Setting_V2 ps in page.Settings.OfType<Display_Page_Setting_V2>())
                    {
                        // Only as many values as the record counts are read, and only as many as
                        // the page has settings.
                        if (s >= data[pos + 1])
                            break;
                        // Values are 3 bytes apart from pos + 3, and the first two bytes of each
                        // are the 16-bit value.
                        ps.value = (short)nb.ByteAccessHelper.GetUInt16FromByteArray(data, pos + 3 + 3 * s);
                        s++;
                    }
                }
                Display_Pages.Add(page);
            }
        }

        /// <summary>
        /// Outputs keep their hardware (number, pin); the image sets what drives them.
        /// </summary>
        private void Decode_Aux_Outputs(byte[] data, int offset, int count)
        {
            // Each output takes 4 bytes: enabled at 0, source at 2. Byte 1 is not read.
            for (int n = 0; n < count && n < AUX_Outputs.Count; n++)
            {
                AUX_Output a = (AUX_Output)AUX_Outputs[n];
                a.enabled = data[offset + 4 * n];
                a.source_ref = nb.ByteAccessHelper.GetUInt16FromByteArray(data, offset + 4 * n + 2);
            }
        }

        private void Decode_LED_Outputs(byte[] data, int offset, int count)
        {
            for (int n = 0; n < count && n < LED_Outputs.Count; n++)
            {
                LED_RGB l = (LED_RGB)LED_Outputs[n];
                // Each LED takes 9 bytes: enabled at 0, mode at 2, colors at 3 and 4, and the two
                // 16-bit sources at 5 and 7. Byte 1 is not read.
                int pos = offset + 9 * n;
                l.enabled = data[pos];
                l.mode = data[pos + 2];
                l.primary_color = data[pos + 3];
                l.secondary_color = data[pos + 4];
                l.source_ref = nb.ByteAccessHelper.GetUInt16FromByteArray(data, pos + 5);
                l.source_ref2 = nb.ByteAccessHelper.GetUInt16FromByteArray(data, pos + 7);
            }
        }

        /// <summary>
        /// One count byte per bus in a 4-byte block, then the 8-byte names bus after bus.
        /// </summary>
        private void Decode_CAN_Device_Names(byte[] data, int offset, int count)
        {
            // The names start after the 4-byte count block, and pos runs through all buses. For
            // example, counts 2 and 1 put bus 0's names at offset+4 and offset+12, and bus 1's at
            // offset+20.
            int pos = offset + 4;
            for (int t = 0; t < count && t < CAN_Buses.Count; t++)
            {
                CAN_Protocol bus = (CAN_Protocol)CAN_Buses[t];
                bus.can_devices.Clear();
                for (int i = 0; i < data[offset + t]; i++)
                {
                    bus.can_devices.Add(System.Text.Encoding.ASCII.GetString(data, pos, 8).TrimEnd('\0'));
                    pos += 8;
                }
            }
        }

        private void Decode_CAN_Port_Setup(byte[] data, int offset, int count)
        {
            for (int t = 0; t < count && t < CAN_Buses.Count; t++)
            {
                CAN_Hardware_Setup hw = ((CAN_Protocol)CAN_Buses[t]).hardware;
                // Byte 9 packs two flags: bit 0 is read-only and bit 1 is details-hidden.
                int pos = offset + CAN_Hardware_Setup.HARDWARE_BYTES * t;
                hw.CAN_Port = data[pos];
                hw.CAN_Decoding_Mode = data[pos + 1];
                hw.CAN_Silent = data[pos + 2];
                hw.CAN_RX_Items = data[pos + 3];
                hw.CAN_TX_Messages = data[pos + 4];
                hw.CAN_TX_Start_Delay = nb.ByteAccessHelper.GetUInt16FromByteArray(data, pos + 5);
                hw.CAN_Data_Timeout = nb.ByteAccessHelper.GetUInt16FromByteArray(data, pos + 7);
                hw.CAN_Read_Only = (byte)(data[pos + 9] & 1);
                hw.CAN_Details_Hidden = (byte)((data[pos + 9] >> 1) & 1);
                hw.CAN_29bit_TX = data[pos + 10] != 0;
                hw.CAN_Termination = data[pos + 11] != 0;
            }
        }

        /// <summary>
        /// The channels of all buses follow each other; each bus takes as many as its port setup
        /// counts.
        /// </summary>
        private void Decode_CAN_RX_Data(byte[] data, int offset)
        {
            // All receive channels form one contiguous block, taken bus by bus in CAN_Buses order.
            // Each channel advances by the size Set_from_Bytes reports.
            foreach (CAN_Protocol bus in CAN_Buses)
            {
                bus.rx_list.Clear();
                for (int i = 0; i < bus.hardware.CAN_RX_Items; i++)
                {
                    CAN_DataChannel ch = new CAN_DataChannel(bus);
                    byte[] raw = new byte[ch.Size_Bytes()];
                    Array.Copy(data, offset, raw, 0, raw.Length);
                    offset += ch.Set_from_Bytes(raw);
                    bus.rx_list.Add(ch);
                }
            }
        }

        /// <summary>
        /// Each message goes back to the bus of the port it is stamped with.
        /// </summary>
        private void Decode_CAN_TX_Data(byte[] data, int offset, int count)
        {
            // All transmit lists are emptied first, so the image fully replaces them.
            foreach (CAN_Protocol bus in CAN_Buses)
                bus.tx_list.Clear();
            for (int n = 0; n < count; n++)
            {
                // Layout of a message: ID at 0 to 3, port at 4, flag bits at 5, period at 6 and 7,
                // DLC at 8, the fixed mask at 9, the little-endian mask at 10, then eight 5-byte
                // value records from 12. Byte 11 is not read.
                int pos = offset + CAN_TX_Message.TX_BYTES * n;
                CAN_TX_Message m = new CAN_TX_Message(this);
                m.can_id = nb.ByteAccessHelper.GetUInt32FromByteArray(data, pos);
                m.port_index = data[pos + 4];
                m.enabled = (data[pos + 5] & 1) != 0;
                m.extended_id = (data[pos + 5] & 2) != 0;
                m.loopback = (data[pos + 5] & 4) != 0;
                m.relay = (data[pos + 5] & 8) != 0;
                m.default_off = (data[pos + 5] & 16) != 0;
                m.tx_period_ms = nb.ByteAccessHelper.GetUInt16FromByteArray(data, pos + 6);
                m.dlc = data[pos + 8];
                for (int i = 0; i < 8; i++)
                {
                    int x = pos + 12 + 5 * i;
                    CAN_TX_Value v = m.values[i];
                    // Bit i of byte 9 marks value i as fixed. For example, 0x05 marks values 0 and
                    // 2.
                    v.is_fixed = (data[pos + 9] & (1 << i)) != 0;
                    v.little_endian = (data[pos + 10] & (1 << i)) != 0;
                    ushort p = nb.ByteAccessHelper.GetUInt16FromByteArray(data, x);
                    // A fixed value keeps only the low byte of the 16-bit field. Otherwise the
                    // field is a parameter reference.
                    if (v.is_fixed) v.fixed_value = (byte)p; else v.parameter = p;
                    v.mask = nb.ByteAccessHelper.GetUInt16FromByteArray(data, x + 2);
                    // The top 3 bits of byte 4 are the offset and the low 5 bits the shift. For
                    // example, 0x47 gives offset 2 and shift 7.
                    v.offset = (byte)(data[x + 4] >> 5);
                    v.shift = (byte)(data[x + 4] & 0x1F);
                }
                // A message whose port matches no bus is dropped. If ports repeat, the first
                // matching bus gets it.
                CAN_Protocol bus = CAN_Buses.Cast<CAN_Protocol>().FirstOrDefault(b => b.hardware.CAN_Port == m.port_index);
                if (bus != null)
                    bus.tx_list.Add(m);
            }
        }

        private static void Decode_Serial_Port_Setup(byte[] data, int offset, int count, System.Collections.Generic.List<RS232_Hardware_Setup> hardware)
        {
            for (int t = 0; t < count && t < hardware.Count; t++)
            {
                // Each port takes HARDWARE_BYTES bytes: port at 0, decoding mode at 1, receive
                // count at 2.
                int pos = offset + RS232_Hardware_Setup.HARDWARE_BYTES * t;
                hardware[t].RS232_Port = data[pos];
                hardware[t].RS232_Decoding_Mode = data[pos + 1];
                hardware[t].RS232_RX_Items = data[pos + 2];
            }
        }

        /// <summary>
        /// hardware and rx_lists are parallel lists built from the same bus list. Each bus takes
        /// RS232_RX_Items channels from one contiguous block.
        /// </summary>
        private static void Decode_Serial_RX_Data(byte[] data, int offset, System.Collections.Generic.List<RS232_Hardware_Setup> hardware, System.Collections.Generic.List<System.Collections.Generic.List<RS232_Datachannel>> rx_lists)
        {
            for (int t = 0; t < rx_lists.Count; t++)
            {
                rx_lists[t].Clear();
                for (int i = 0; i < hardware[t].RS232_RX_Items; i++)
                {
                    RS232_Datachannel ch = new RS232_Datachannel();
                    byte[] raw = new byte[ch.Size_Bytes()];
                    Array.Copy(data, offset, raw, 0, raw.Length);
                    offset += ch.Set_from_Bytes(raw);
                    rx_lists[t].Add(ch);
                }
            }
        }

        /// <summary>
        /// Flags are carried 16 to a user-flags channel, as Add_User_Flag places them.
        /// </summary>
        private void Decode_User_Flags(byte[] data, int offset, int count)
        {
            FLAGS_User.Clear();
            for (int n = 0; n < count; n++)
            {
                // Flags are grouped 16 per channel. For example, flag 20 goes to uflags2, and
                // flags from 48 upward get a null group.
                INTERN_Channel group = n < 16 ? uflags1 : n < 32 ? uflags2 : n < 48 ? uflags3 : null;
                USER_Flag f = new USER_Flag(group);
                // The record size is taken from a fresh flag. The label fills everything after the
                // first 8 bytes.
                int pos = offset + n * f.Get_Bytes().Length;
                f.enabled = data[pos] != 0;
                f.condition = (USER_Flag.CONDITION)data[pos + 1];
                f.source_ref = nb.ByteAccessHelper.GetUInt16FromByteArray(data, pos + 2);
                f.threshold = (short)nb.ByteAccessHelper.GetUInt16FromByteArray(data, pos + 4);
                f.maskhex = nb.ByteAccessHelper.GetUInt16FromByteArray(data, pos + 6);
                f.label = System.Text.Encoding.ASCII.GetString(data, pos + 8, f.Get_Bytes().Length - 8).TrimEnd('\0');
                FLAGS_User.Add(f);
            }
        }

        /// <summary>
        /// Each internal channel sits in the slot of its device index.
        /// </summary>
        private void Decode_Intern_Channels(byte[] data, int offset)
        {
            // The section count is not used. Every internal channel reads its slot at offset +
            // device_idx × size, so device_idx 3 with 20-byte records reads from offset + 60.
            foreach (INTERN_Channel ic in INT_Channels)
            {
                byte[] raw = new byte[ic.Size_Bytes()];
                Array.Copy(data, offset + ic.device_idx * raw.Length, raw, 0, raw.Length);
                ic.Set_from_Bytes(raw);
            }
        }

        private void Decode_Tracks(byte[] data, int offset, int count)
        {
            TRACKS.Clear();
            for (int n = 0; n < count; n++)
            {
                RACE_Track t = new RACE_Track();
                // The record size comes from a fresh track. The name fills the first size - 16
                // bytes, and four 32-bit coordinates follow.
                int size = t.Get_Bytes().Length;
                int pos = offset + n * size;
                t.track_name = System.Text.Encoding.ASCII.GetString(data, pos, size - 16).TrimEnd('\0');
                // BitConverter reads in the machine's byte order, unlike the nb helper used
                // elsewhere.
                t.line_lat1 = BitConverter.ToInt32(data, pos + size - 16);
                t.line_lon1 = BitConverter.ToInt32(data, pos + size - 12);
                t.line_lat2 = BitConverter.ToInt32(data, pos + size - 8);
                t.line_lon2 = BitConverter.ToInt32(data, pos + size - 4);
                TRACKS.Add(t);
            }
        }

        private void Decode_Color_Themes(byte[] data, int offset, int count)
        {
            COLOR_Themes.Clear();
            for (int n = 0; n < count; n++)
            {
                ColorTheme theme = new ColorTheme();
                for (int i = 0; i < ColorTheme.COLORS; i++)
                {
                    // Colors are 3 bytes (red, green, blue) and themes follow each other, so theme
                    // n color i starts at offset + 3 × (n × COLORS + i).
                    int pos = offset + 3 * (n * ColorTheme.COLORS + i);
                    theme.colors[i] = System.Drawing.Color.FromArgb(data[pos], data[pos + 1], data[pos + 2]);
                }
                COLOR_Themes.Add(theme);
            }
        }

        private void Decode_HS_Analog_Inputs(byte[] data, int offset, int count)
        {
            for (int n = 0; n < count && n < HS_AN_Inputs.Count; n++)
            {
                HS_ANALOG_Input hs = (HS_ANALOG_Input)HS_AN_Inputs[n];
                // Records are length_in_bytes apart. The four 16-bit values sit at 4, 6, 8 and 10
                // and are read as signed.
                int pos = offset + n * hs.length_in_bytes;
                hs.input_number = data[pos];
                hs.data_source = (HS_ANALOG_Input.HS_DATA_SOURCE)data[pos + 1];
                hs.data_function = (HS_ANALOG_Input.HS_DATA_FUNCTION)data[pos + 2];
                hs.cylinder = data[pos + 3];
                hs.crank_offset = (short)nb.ByteAccessHelper.GetUInt16FromByteArray(data, pos + 4);
                hs.multiplier = (short)nb.ByteAccessHelper.GetUInt16FromByteArray(data, pos + 6);
                hs.divisor = (short)nb.ByteAccessHelper.GetUInt16FromByteArray(data, pos + 8);
                hs.offset = (short)nb.ByteAccessHelper.GetUInt16FromByteArray(data, pos + 10);
            }
        }

        private void Decode_Trigger_Setup(byte[] data, int offset)
        {
            trigger_setup.crank_source = data[offset];
            trigger_setup.crank_edge = data[offset + 1];
            trigger_setup.crank_sync_mode = data[offset + 2];
            trigger_setup.phase_source = data[offset + 3];
            trigger_setup.phase_sync_edge = data[offset + 4];
            trigger_setup.phase_sync_mode = data[offset + 5];
            // Byte 6 equal to 1 selects a resolution of 1, and any other value selects 0.5. Byte 7
            // is not read.
            trigger_setup.trigger_offset_resolution = data[offset + 6] == 1 ? 1 : 0.5m;
            trigger_setup.crank_offset = (short)nb.ByteAccessHelper.GetUInt16FromByteArray(data, offset + 8);
            trigger_setup.crank_total_teeth = nb.ByteAccessHelper.GetUInt16FromByteArray(data, offset + 10);
            trigger_setup.cam_ph0_cnt = nb.ByteAccessHelper.GetUInt16FromByteArray(data, offset + 12);
            trigger_setup.cam_ph1_cnt = nb.ByteAccessHelper.GetUInt16FromByteArray(data, offset + 14);
            // The teeth table starts at offset + 16 with 4 bytes per tooth, width first, then
            // repeats. For example, tooth 2 reads its width at +24 and its repeats at +26.
            for (int i = 0; i < TRIGGER_Setup.MAX_TEETH; i++)
            {
                trigger_setup.crank_teeth_widths[i] = nb.ByteAccessHelper.GetUInt16FromByteArray(data, offset + 16 + 4 * i);
                trigger_setup.crank_teeth_repeats[i] = nb.ByteAccessHelper.GetUInt16FromByteArray(data, offset + 18 + 4 * i);
            }
        }
    }
}
