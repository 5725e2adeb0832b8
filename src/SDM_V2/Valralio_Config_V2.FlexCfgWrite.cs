/*
 * Serializes the configuration into two buffers. Each Write_ method appends one section's payload
 * to self_buf at self_bytes and advances that counter. It also hands Write_FlexCfg_Entry the
 * section type, an item count and the payload's starting offset, so a directory entry is added to
 * buf at cur_idx. Most writers pass self_bytes before copying, so the offset is where the section
 * begins; Write_CAN_TX_DATA instead saves the start, copies, and registers afterwards. Many
 * sections are skipped when their list is empty or a DEV_ capability flag is off, leaving both
 * counters unchanged.
 */
using Valralio.SDM_V2;
using Valralio.SDM_V2.DataTypes;
using Valralio.SDM_V2.Display_Pages;
using System;
using System.Linq;
using System.Text;

namespace Valralio.SDM_V2
{
    public partial class Valralio_Config_V2
    {
        #region "Config Writers (V2)"

        /// <summary>
        /// Writes one 16-bit value per entry of data_fuction_pointers, two bytes each. Unlike most
        /// writers it has no empty-list check, so the directory entry is added even with a count of
        /// zero and no payload.
        /// </summary>
        void Write_FUNCTION_POINTERS(byte[] buf, ref int cur_idx, byte[] self_buf, ref int self_bytes)
        {
            Write_FlexCfg_Entry(buf, ref cur_idx, CFGTYP.data_function_pointers, data_fuction_pointers.Count, self_bytes);
            foreach (ushort t in data_fuction_pointers)
            {
                // The helper's outputs go to self_bytes + 1 and then self_bytes, the reverse of
                // the positions used in Write_LOGREVIEW_DATASETS, so the two sections store their
                // values in opposite byte order.
                DataChannel.TwoBytesFromUShort(t, out self_buf[self_bytes + 1], out self_buf[self_bytes]);
                self_bytes += 2;
            }
        }

        /// <summary>
        /// Builds the page index at three bytes per page: the page's REF_IDX as one byte, then a
        /// 16-bit offset of that page within the pages_data block written by
        /// Write_DISPLAY_ELEMENTS. These offsets only line up with that block if each page's
        /// Size_Bytes() equals the length of its Get_Bytes().
        /// </summary>
        void Write_DISPLAY_PAGES(byte[] buf, ref int cur_idx, byte[] self_buf, ref int self_bytes)
        {
            if (Display_Pages.Count > 0)
            {
                Write_FlexCfg_Entry(buf, ref cur_idx, CFGTYP.pages_list, Display_Pages.Count, self_bytes);
                ushort i = 0;
                for (int t = 0; t < Display_Pages.Count; t++)
                {
                    // The cast to byte keeps only the low 8 bits of REF_IDX.
                    self_buf[self_bytes] = (byte)((Display_Page_V2)Display_Pages[t]).REF_IDX;
                    self_bytes++;
                    DataChannel.TwoBytesFromUShort(i, out self_buf[self_bytes + 1], out self_buf[self_bytes]);
                    self_bytes += 2;
                    // The running total is advanced after the page's entry is written, so each
                    // stored offset counts only the pages before it. For example, pages of 40 and
                    // 60 bytes store offsets 0 and 40.
                    i += (ushort)((Display_Page_V2)Display_Pages[t]).Size_Bytes();
                }
            }
        }

        /// <summary>
        /// Concatenates every page's Get_Bytes() in list order, the same order Write_DISPLAY_PAGES
        /// used for its offsets. The count handed to the entry is the number of pages, not the byte
        /// length.
        /// </summary>
        void Write_DISPLAY_ELEMENTS(byte[] buf, ref int cur_idx, byte[] self_buf, ref int self_bytes)
        {
            if (Display_Pages.Count > 0)
            {
                Write_FlexCfg_Entry(buf, ref cur_idx, CFGTYP.pages_data, Display_Pages.Count, self_bytes);
                for (int t = 0; t < Display_Pages.Count; t++)
                {
                    byte[] temp_arr = ((Display_Page_V2)Display_Pages[t]).Get_Bytes();
                    Array.Copy(temp_arr, 0, self_buf, self_bytes, temp_arr.Length);
                    self_bytes += temp_arr.Length;
                }
            }
        }

        void Write_DISPLAY_PAGE_ITEMS(byte[] buf, ref int cur_idx, byte[] self_buf, ref int self_bytes)
        {
        }

        //64 bytes each
        void Write_config_notes(byte[] buf, ref int cur_idx, byte[] self_buf, ref int self_bytes)
        {
            // Each note takes a fixed 64-byte slot, and the entry count is the number of notes.
            if (Notes.Count > 0)
            {
                Write_FlexCfg_Entry(buf, ref cur_idx, CFGTYP.config_notes, Notes.Count, self_bytes);
                foreach (char[] t in Notes)
                {
                    // ASCII encoding yields one byte per char and substitutes a question mark for
                    // characters outside the ASCII range.
                    byte[] temp_arr = Encoding.ASCII.GetBytes(t);
                    Array.Copy(temp_arr, 0, self_buf, self_bytes, temp_arr.Length);
                    // The advance is the fixed slot size, not the encoded length. A 10-character
                    // note fills 10 bytes, the rest of its slot keeps whatever self_buf held, and
                    // the next note starts 64 bytes on.
                    self_bytes += 64;
                }
            }
        }

        /// <summary>
        /// Each dataset becomes six consecutive 16-bit values, 12 bytes per item. The count checked
        /// and registered comes from LOG_REVIEW_Datasets, while the values are read from
        /// log_review_datasets at the same index t.
        /// </summary>
        void Write_LOGREVIEW_DATASETS(byte[] buf, ref int cur_idx, byte[] self_buf, ref int self_bytes)
        {
            //Support for log review, and there are datasets to save
            if (DEV_has_onscreen_log_review && LOG_REVIEW_Datasets.Count > 0)
            {
                Write_FlexCfg_Entry(buf, ref cur_idx, CFGTYP.log_review_datasets, LOG_REVIEW_Datasets.Count, self_bytes);
                for (int t = 0; t < LOG_REVIEW_Datasets.Count; t++)
                {
                    DataChannel.TwoBytesFromUShort(log_review_datasets[t][0], out self_buf[self_bytes + 0], out self_buf[self_bytes + 1]);
                    DataChannel.TwoBytesFromUShort(log_review_datasets[t][1], out self_buf[self_bytes + 2], out self_buf[self_bytes + 3]);
                    DataChannel.TwoBytesFromUShort(log_review_datasets[t][2], out self_buf[self_bytes + 4], out self_buf[self_bytes + 5]);
                    DataChannel.TwoBytesFromUShort(log_review_datasets[t][3], out self_buf[self_bytes + 6], out self_buf[self_bytes + 7]);
                    DataChannel.TwoBytesFromUShort(log_review_datasets[t][4], out self_buf[self_bytes + 8], out self_buf[self_bytes + 9]);
                    DataChannel.TwoBytesFromUShort(log_review_datasets[t][5], out self_buf[self_bytes + 10], out self_buf[self_bytes + 11]);
                    self_bytes += 12;
                }
            }
        }

        /// <summary>
        /// Writes two signed 16-bit values, 4 bytes, per entry of log_graph_fact, only when the
        /// device supports both on-screen log review and per-channel factors. The count handed to
        /// the entry is Calculate_Data_Log_Buffer(), while the number of pairs written is
        /// log_graph_fact.Count.
        /// </summary>
        void Write_FACTORS_LOGREVIEW(byte[] buf, ref int cur_idx, byte[] self_buf, ref int self_bytes)
        {
            //If there are GRAPH FACTORS saved
            if (DEV_has_onscreen_log_review && DEV_channel_log_review_factors)
            {
                Write_FlexCfg_Entry(buf, ref cur_idx, CFGTYP.log_graph_channel_min_max, Calculate_Data_Log_Buffer(), self_bytes);
                for (int t = 0; t < log_graph_fact.Count; t++)
                {
                    DataChannel.TwoBytesFromShort(log_graph_fact[t][0], out self_buf[self_bytes + 0], out self_buf[self_bytes + 1]);
                    DataChannel.TwoBytesFromShort(log_graph_fact[t][1], out self_buf[self_bytes + 2], out self_buf[self_bytes + 3]);
                    self_bytes += 4;
                }
            }
        }

        /// <summary>
        /// The count is the list length, and the payload is each item's Get_Bytes() placed back to
        /// back in list order. The same pattern recurs in the input, output, flag, math, table,
        /// track and theme writers, so each item's size is whatever its Get_Bytes() returns.
        /// </summary>
        void Write_CUSTOM_STRINGS(byte[] buf, ref int cur_idx, byte[] self_buf, ref int self_bytes)
        {
            if (CUSTOM_Strings.Count > 0)
            {
                Write_FlexCfg_Entry(buf, ref cur_idx, CFGTYP.custom_strings, CUSTOM_Strings.Count, self_bytes);
                foreach (CUSTOM_String t in CUSTOM_Strings)
                {
                    byte[] temp_arr = t.Get_Bytes();
                    Array.Copy(temp_arr, 0, self_buf, self_bytes, temp_arr.Length);
                    self_bytes += temp_arr.Length;
                }
            }
        }

        /// <summary>
        /// Analog inputs follow the append pattern; nothing is written when AN_Inputs is empty.
        /// </summary>
        void Write_ANALOG_INPUTS(byte[] buf, ref int cur_idx, byte[] self_buf, ref int self_bytes)
        {
            if (AN_Inputs.Count > 0)
            {
                Write_FlexCfg_Entry(buf, ref cur_idx, CFGTYP.analog_inputs, AN_Inputs.Count, self_bytes);
                foreach (ANALOG_Input t in AN_Inputs)
                {
                    byte[] temp_arr = t.Get_Bytes();
                    Array.Copy(temp_arr, 0, self_buf, self_bytes, temp_arr.Length);
                    self_bytes += temp_arr.Length;
                }
            }
        }

        /// <summary>
        /// Digital inputs follow the append pattern; nothing is written when DI_Inputs is empty.
        /// </summary>
        void Write_DIGITAL_INPUTS(byte[] buf, ref int cur_idx, byte[] self_buf, ref int self_bytes)
        {
            if (DI_Inputs.Count > 0)
            {
                Write_FlexCfg_Entry(buf, ref cur_idx, CFGTYP.digital_inputs, DI_Inputs.Count, self_bytes);
                foreach (DIGITAL_Input t in DI_Inputs)
                {
                    byte[] temp_arr = t.Get_Bytes();
                    Array.Copy(temp_arr, 0, self_buf, self_bytes, temp_arr.Length);
                    self_bytes += temp_arr.Length;
                }
            }
        }

        /// <summary>
        /// Frequency inputs follow the append pattern; nothing is written when FREQ_Inputs is
        /// empty.
        /// </summary>
        void Write_FREQUENCY_INPUTS(byte[] buf, ref int cur_idx, byte[] self_buf, ref int self_bytes)
        {
            if (FREQ_Inputs.Count > 0)
            {
                Write_FlexCfg_Entry(buf, ref cur_idx, CFGTYP.frequency_inputs, FREQ_Inputs.Count, self_bytes);
                foreach (FREQUENCY_Input t in FREQ_Inputs)
                {
                    byte[] temp_arr = t.Get_Bytes();
                    Array.Copy(temp_arr, 0, self_buf, self_bytes, temp_arr.Length);
                    self_bytes += temp_arr.Length;
                }
            }
        }

        /// <summary>
        /// Auxiliary outputs follow the append pattern; nothing is written when AUX_Outputs is
        /// empty.
        /// </summary>
        void Write_AUX_OUTPUTS(byte[] buf, ref int cur_idx, byte[] self_buf, ref int self_bytes)
        {
            if (AUX_Outputs.Count > 0)
            {
                Write_FlexCfg_Entry(buf, ref cur_idx, CFGTYP.aux_outputs, AUX_Outputs.Count, self_bytes);
                foreach (AUX_Output t in AUX_Outputs)
                {
                    byte[] temp_arr = t.Get_Bytes();
                    Array.Copy(temp_arr, 0, self_buf, self_bytes, temp_arr.Length);
                    self_bytes += temp_arr.Length;
                }
            }
        }

        /// <summary>
        /// LED outputs follow the append pattern, with each LED_RGB serialized by its own
        /// Get_Bytes().
        /// </summary>
        void Write_LED_OUTPUTS(byte[] buf, ref int cur_idx, byte[] self_buf, ref int self_bytes)
        {
            if (LED_Outputs.Count > 0)
            {
                Write_FlexCfg_Entry(buf, ref cur_idx, CFGTYP.led_outputs, LED_Outputs.Count, self_bytes);
                foreach (LED_RGB t in LED_Outputs)
                {
                    byte[] temp_arr = t.Get_Bytes();
                    Array.Copy(temp_arr, 0, self_buf, self_bytes, temp_arr.Length);
                    self_bytes += temp_arr.Length;
                }
            }
        }

        /// <summary>
        /// Lays out a per-bus device count block followed by fixed-width device names. The entry
        /// count is the number of CAN buses, and DEV_max_can_devices_list only gates whether the
        /// section is written.
        /// </summary>
        void Write_CAN_DEVICE_NAMES(byte[] buf, ref int cur_idx, byte[] self_buf, ref int self_bytes)
        {
            //For each CAN bus
            int items_per_bus = DEV_max_can_devices_list;

            if (items_per_bus > 0)
            {
                //Count the CAN buses
                int total_list_items = 0;

                //Store an offset
                int counts_idx = self_bytes;
                // This loop only counts buses, so total_list_items equals CAN_Buses.Count. The
                // section is therefore skipped only when there are no buses or
                // DEV_max_can_devices_list is not positive.
                for (int t = 0; t < CAN_Buses.Count; t++)
                {
                    total_list_items++;
                }

                if (total_list_items > 0)
                {
                    Write_FlexCfg_Entry(buf, ref cur_idx, CFGTYP.can_device_labels, CAN_Buses.Count, self_bytes);

                    //Write out the number of devices per CAN bus
                    for (int t = 0; t < CAN_Buses.Count; t++)
                    {
                        // One count byte per bus is written at the block start saved in
                        // counts_idx; the cast to byte keeps the low 8 bits of the device count.
                        self_buf[counts_idx + t] = (byte)((CAN_Protocol)CAN_Buses[t]).can_devices.Count;
                    }
                    // The count block advances a fixed 4 bytes regardless of how many buses exist,
                    // and names start right after it.
                    self_bytes += 4;

                    //Write the name strings
                    for (int t = 0; t < CAN_Buses.Count; t++)
                    {
                        // The count is read back from self_buf rather than from the list, so the
                        // name loop uses the byte-truncated value stored above.
                        int device_count = self_buf[counts_idx + t];
                        for (int i = 0; i < device_count; i++)
                        {
                            //Convert string to char array
                            char[] device_name = ((CAN_Protocol)CAN_Buses[t]).can_devices[i].ToCharArray();

                            //Convert char array to byte arry
                            byte[] temp_arr = Encoding.ASCII.GetBytes(device_name);

                            //Write the name bytes
                            Array.Copy(temp_arr, 0, self_buf, self_bytes, temp_arr.Length);
                            // Each name gets a fixed 8-byte slot. For example, two buses with 3
                            // and 1 devices give 4 count bytes and then 4 × 8 = 32 name bytes, 36
                            // in all.
                            self_bytes += 8;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes one hardware block per CAN bus. Before each block is serialized, the bus's
        /// rx_list and tx_list lengths are stored into the hardware settings as byte counts, so
        /// they are set before Get_Bytes() runs.
        /// </summary>
        void Write_CAN_PORT_SETUP(byte[] buf, ref int cur_idx, byte[] self_buf, ref int self_bytes)
        {
            if (CAN_Buses.Count > 0)
            {
                //Write all the CAN Hardware Settings for all CAN buses
                Write_FlexCfg_Entry(buf, ref cur_idx, CFGTYP.can_port_setup, CAN_Buses.Count, self_bytes);

                //For each CAN bus, write its data
                foreach (CAN_Protocol temp_bus in CAN_Buses)
                {
                    CAN_Hardware_Setup temp_hw = temp_bus.hardware;

                    //Send number of receive and transmit channels first
                    byte tmp_r = (byte)temp_bus.rx_list.Count;
                    temp_hw.CAN_RX_Items = tmp_r;

                    temp_bus.hardware.CAN_TX_Messages = (byte)temp_bus.tx_list.Count;

                    //Add the channel defintions
                    byte[] temp_arr = temp_bus.hardware.Get_Bytes();
                    Array.Copy(temp_arr, 0, self_buf, self_bytes, temp_arr.Length);
                    self_bytes += temp_arr.Length;
                }
            }
        }

        /// <summary>
        /// Registers the sum of rx_list lengths across all buses as the count, then writes every
        /// channel bus by bus in list order. The per-bus CAN_RX_Items values set in
        /// Write_CAN_PORT_SETUP match each bus's share of this block. The entry is written whenever
        /// at least one bus exists, even with zero channels.
        /// </summary>
        void Write_CAN_RX_DATA(byte[] buf, ref int cur_idx, byte[] self_buf, ref int self_bytes)
        {
            if (CAN_Buses.Count > 0)
            {
                //For each CAN bus, get the number of channels on it
                int total_rx_channels_all_buses = 0;
                foreach (CAN_Protocol temp_bus in CAN_Buses)
                {
                    total_rx_channels_all_buses += temp_bus.rx_list.Count;
                }

                Write_FlexCfg_Entry(buf, ref cur_idx, CFGTYP.can_rx_data, total_rx_channels_all_buses, self_bytes);

                foreach (CAN_Protocol t in CAN_Buses)
                {
                    foreach (CAN_DataChannel t2 in t.rx_list)
                    {
                        byte[] temp_arr = t2.Get_Bytes();
                        Array.Copy(temp_arr, 0, self_buf, self_bytes, temp_arr.Length);
                        self_bytes += temp_arr.Length;
                    }
                }
            }
        }

        /// <summary>
        /// Here the payload is written before the entry, because the message total is only known
        /// after iterating; current_index keeps the starting offset. With no messages, nothing is
        /// registered and self_bytes is unchanged.
        /// </summary>
        void Write_CAN_TX_DATA(byte[] buf, ref int cur_idx, byte[] self_buf, ref int self_bytes)
        {
            //For each can bus
            //Store an offset
            int current_index = self_bytes;
            int total_tx_messages = 0;
            if (CAN_Buses.Count > 0)
            {
                foreach (CAN_Protocol temp_bus in CAN_Buses)
                {
                    foreach (CAN_TX_Message temp_msg in temp_bus.tx_list)
                    {
                        // Each message is stamped with its owning bus's CAN_Port before
                        // Get_Bytes() runs.
                        temp_msg.port_index = temp_bus.hardware.CAN_Port;
                        byte[] temp_arr = temp_msg.Get_Bytes();
                        Array.Copy(temp_arr, 0, self_buf, self_bytes, temp_arr.Length);
                        self_bytes += temp_arr.Length;
                        total_tx_messages += 1;
                    }
                }
            }
            if (total_tx_messages > 0) Write_FlexCfg_Entry(buf, ref cur_idx, CFGTYP.can_tx_data, total_tx_messages, current_index);
        }

        /// <summary>
        /// Mirrors Write_CAN_PORT_SETUP without a transmit count: each bus's rx_list length is
        /// stored as a byte in RS232_RX_Items before its hardware block is serialized.
        /// </summary>
        void Write_RS232_PORT_SETUP(byte[] buf, ref int cur_idx, byte[] self_buf, ref int self_bytes)
        {
            if (RS232_Buses.Count > 0)
            {
                //Write all the RS232 Hardware Settings for all RS232 buses
                Write_FlexCfg_Entry(buf, ref cur_idx, CFGTYP.rs232_port_setup, RS232_Buses.Count, self_bytes);
                //For each RS232 bus, write its data
                foreach (RS232_Protocol temp_bus in RS232_Buses)
                {
                    RS232_Hardware_Setup temp_hw = temp_bus.hardware;

                    //Send number of receive channels first
                    byte tmp_r = (byte)temp_bus.rx_list.Count;
                    temp_hw.RS232_RX_Items = tmp_r;

                    //Add the channel defintions
                    byte[] temp_arr = temp_bus.hardware.Get_Bytes();
                    Array.Copy(temp_arr, 0, self_buf, self_bytes, temp_arr.Length);
                    self_bytes += temp_arr.Length;
                }
            }
        }

        void Write_RS232_RX_DATA(byte[] buf, ref int cur_idx, byte[] self_buf, ref int self_bytes)
        {
            //For each rs232 datachannel
            int total_rx_channels = 0;
            // The outer loop recomputes the same all-bus sum once per bus and keeps the last one.
            // total_rx_channels is therefore the total across buses, or 0 when there are none.
            for (int t = 0; t < RS232_Buses.Count; t++)
            {
                //For each RS232 bus, get the number of channels on it
                int items_in_list = 0;
                foreach (RS232_Protocol temp_bus in RS232_Buses)
                {
                    items_in_list += temp_bus.rx_list.Count;
                }

                //Represents all channels on all buses
                total_rx_channels = items_in_list;
            }

            // The entry is added only when channels exist. The copy loop below runs
            // unconditionally but writes nothing when every rx_list is empty.
            if (total_rx_channels > 0) Write_FlexCfg_Entry(buf, ref cur_idx, CFGTYP.rs232_rx_data, total_rx_channels, self_bytes);
            //Write the self buf
            foreach (RS232_Protocol t in RS232_Buses)
            {
                foreach (RS232_Datachannel t2 in t.rx_list)
                {
                    byte[] temp_arr = t2.Get_Bytes();
                    Array.Copy(temp_arr, 0, self_buf, self_bytes, temp_arr.Length);
                    self_bytes += temp_arr.Length;
                }
            }

        }

        /// <summary>
        /// LIN buses use RS232_Hardware_Setup and its RS232_RX_Items field for the receive count,
        /// so this section follows the RS232 port setup pattern.
        /// </summary>
        void Write_LIN_PORT_SETUP(byte[] buf, ref int cur_idx, byte[] self_buf, ref int self_bytes)
        {
            if (LIN_Buses.Count > 0)
            {
                //Write all the LIN Hardware Settings for all LIN buses
                Write_FlexCfg_Entry(buf, ref cur_idx, CFGTYP.lin_port_setup, LIN_Buses.Count, self_bytes);

                //For each LIN bus, write its data
                foreach (LIN_Protocol temp_bus in LIN_Buses)
                {
                    RS232_Hardware_Setup temp_hw = temp_bus.hardware;

                    //Send number of receive channels first
                    byte tmp_r = (byte)temp_bus.rx_list.Count;
                    temp_hw.RS232_RX_Items = tmp_r;

                    //Add the channel defintions
                    byte[] temp_arr = temp_bus.hardware.Get_Bytes();
                    Array.Copy(temp_arr, 0, self_buf, self_bytes, temp_arr.Length);
                    self_bytes += temp_arr.Length;
                }
            }
        }


        void Write_LIN_RX_DATA(byte[] buf, ref int cur_idx, byte[] self_buf, ref int self_bytes)
        {
            //For each LIN bus
            int total_rx_channels = 0;
            // Uses the same summing as Write_RS232_RX_DATA, and each LIN receive item is
            // serialized as an RS232_Datachannel.
            for (int t = 0; t < LIN_Buses.Count; t++)
            {
                //For each LIN bus, get the number of channels on it
                int items_in_list = 0;
                foreach (LIN_Protocol temp_bus in LIN_Buses)
                {
                    items_in_list += temp_bus.rx_list.Count;
                }

                //Reperesents all channels on all buses
                total_rx_channels = items_in_list;
            }

            if (total_rx_channels > 0) Write_FlexCfg_Entry(buf, ref cur_idx, CFGTYP.lin_rx_data, total_rx_channels, self_bytes);

            //Write the self buf
            foreach (LIN_Protocol t in LIN_Buses)
            {
                foreach (RS232_Datachannel t2 in t.rx_list)
                {
                    byte[] temp_arr = t2.Get_Bytes();
                    Array.Copy(temp_arr, 0, self_buf, self_bytes, temp_arr.Length);
                    self_bytes += temp_arr.Length;
                }
            }

        }

        /// <summary>
        /// User flags follow the append pattern, with the count taken from FLAGS_User.
        /// </summary>
        void Write_CUSTOM_FLAGS(byte[] buf, ref int cur_idx, byte[] self_buf, ref int self_bytes)
        {
            if (FLAGS_User.Count > 0)
            {
                Write_FlexCfg_Entry(buf, ref cur_idx, CFGTYP.custom_flags, FLAGS_User.Count, self_bytes);
                foreach (USER_Flag t in FLAGS_User)
                {
                    byte[] temp_arr = t.Get_Bytes();
                    Array.Copy(temp_arr, 0, self_buf, self_bytes, temp_arr.Length);
                    self_bytes += temp_arr.Length;
                }
            }
        }

        /// <summary>
        /// Internal channels are placed in fixed slots indexed by device_idx rather than appended
        /// in list order. The entry count is DEV_internal_channel_positions, the number of slots,
        /// not the number of channels.
        /// </summary>
        void Write_INTERN_CHANNELS(byte[] buf, ref int cur_idx, byte[] self_buf, ref int self_bytes)
        {
            int num_items = INT_Channels.Count; //Number of items in buffer
            int positions = 0;

            //Write all the canned frames down
            if (num_items > 0)
            {
                //Store an offset
                int tmp_idx = self_bytes;
                int tmp_positions = self_bytes;

                //Seek ahead when writing
                Write_FlexCfg_Entry(buf, ref cur_idx, CFGTYP.internal_channels, DEV_internal_channel_positions, self_bytes);

                //Run through the list of datachannels and write them out....
                foreach (INTERN_Channel t in INT_Channels)
                {
                    int temp_code_size = t.Size_Bytes();
                    byte[] temp_arr = t.Get_Bytes();

                    //Calculate the position of the channel in the array
                    int tmp_pos = tmp_idx + t.device_idx * temp_arr.Length;

                    //Write bytes to datachannels spot
                    Array.Copy(temp_arr, 0, self_buf, tmp_pos, temp_arr.Length);
                    tmp_pos += temp_arr.Length;

                    //Keep track of the available positions
                    if (tmp_pos > tmp_positions)
                    {
                        tmp_positions = tmp_pos;
                    }
                    //All entries of internal channels should be the same size (using the last calc'ed value)
                    positions = temp_code_size;
                }
                // The block length is the last channel's Size_Bytes() times the slot count, for
                // example 20 × 8 = 160 bytes. Size_Bytes() must therefore match the Get_Bytes()
                // length used for placement, and unused slots keep what self_buf held.
                self_bytes += (positions * DEV_internal_channel_positions);
            }
        }

        /// <summary>
        /// Math channels follow the append pattern, counted by MATH_Channels.
        /// </summary>
        void Write_ANALYSIS_MATH_CHANNELS(byte[] buf, ref int cur_idx, byte[] self_buf, ref int self_bytes)
        {
            if (MATH_Channels.Count > 0)
            {
                Write_FlexCfg_Entry(buf, ref cur_idx, CFGTYP.math_channels, MATH_Channels.Count, self_bytes);
                foreach (MATH_Channel t in MATH_Channels)
                {
                    byte[] temp_arr = t.Get_Bytes();
                    Array.Copy(temp_arr, 0, self_buf, self_bytes, temp_arr.Length);
                    self_bytes += temp_arr.Length;
                }
            }
        }

        /// <summary>
        /// 2D tables follow the append pattern, each serialized whole by its Get_Bytes().
        /// </summary>
        void Write_ANALYSIS_TABLE_2D(byte[] buf, ref int cur_idx, byte[] self_buf, ref int self_bytes)
        {
            if (MATH_2D_Tables.Count > 0)
            {
                Write_FlexCfg_Entry(buf, ref cur_idx, CFGTYP.tables_2d, MATH_2D_Tables.Count, self_bytes);
                foreach (MATH_Table_2D t in MATH_2D_Tables)
                {
                    byte[] temp_arr = t.Get_Bytes();
                    Array.Copy(temp_arr, 0, self_buf, self_bytes, temp_arr.Length);
                    self_bytes += temp_arr.Length;
                }
            }
        }

        void Write_ANALYSIS_TABLE_3D(byte[] buf, ref int cur_idx, byte[] self_buf, ref int self_bytes)
        {
        }

        /// <summary>
        /// One byte per channel, indexed by the channel's source reference rather than its list
        /// position, in a block Calculate_Data_Log_Buffer() bytes long. Every source reference must be below Calculate_Data_Log_Buffer().
        /// Positions with no channel keep their previous contents.
        /// </summary>
        void Write_CHANNEL_LOG_RATES(byte[] buf, ref int cur_idx, byte[] self_buf, ref int self_bytes)
        {
            //Support for variable log rates
            if (DEV_channel_variable_log_rates)
            {
                Write_FlexCfg_Entry(buf, ref cur_idx, CFGTYP.channel_log_rates, Calculate_Data_Log_Buffer(), self_bytes);

                for (int t = 0; t < DataBuffer.Count; t++)
                {

                    ushort tmp_int = ((DataChannel)DataBuffer[t]).Get_Source_Ref();
                    self_buf[self_bytes + tmp_int] = ((DataChannel)DataBuffer[t]).log_rate;
                }
                // The full block length is skipped even if no channel uses the highest source
                // references, so the next section starts after the block.
                self_bytes += Calculate_Data_Log_Buffer();
            }
        }

        /// <summary>
        /// Writes the same source-reference-indexed block layout as Write_CHANNEL_LOG_RATES, when
        /// either display filtering or variable display refresh is supported.
        /// </summary>
        void Write_CHANNEL_FILTER_LIST(byte[] buf, ref int cur_idx, byte[] self_buf, ref int self_bytes)
        {
            //Support for display filtering or variable display refresh
            if (DEV_channel_display_filter || DEV_channel_variable_display_refresh)
            {
                Write_FlexCfg_Entry(buf, ref cur_idx, CFGTYP.channel_refresh_filter, Calculate_Data_Log_Buffer(), self_bytes);

                for (int t = 0; t < DataBuffer.Count; t++)
                {

                    int tmp_int = ((DataChannel)DataBuffer[t]).Get_Source_Ref();
                    // The destination is chosen by source reference but the value by list
                    // position. A channel at index 2 with source reference 7 puts
                    // display_refresh_filter_rates[2] at self_bytes + 7, so
                    // display_refresh_filter_rates needs an entry for every DataBuffer index.
                    self_buf[self_bytes + tmp_int] = display_refresh_filter_rates[t];
                }
                self_bytes += Calculate_Data_Log_Buffer();
            }
        }

        /// <summary>
        /// Tracks are written only when GPS lap timing is supported and at least one track exists;
        /// each track's Get_Bytes() is appended in list order.
        /// </summary>
        void Write_TRACK_DATA(byte[] buf, ref int cur_idx, byte[] self_buf, ref int self_bytes)
        {
            //Support for Lap Timing
            if (DEV_has_gps_lap_timing)
            {
                //If there are tracks to save
                if (TRACKS.Count > 0)
                {
                    Write_FlexCfg_Entry(buf, ref cur_idx, CFGTYP.track_data, TRACKS.Count, self_bytes);
                    foreach (RACE_Track t in TRACKS)
                    {
                        byte[] tmp_track = t.Get_Bytes();
                        Array.Copy(tmp_track, 0, self_buf, self_bytes, tmp_track.Length);
                        self_bytes += tmp_track.Length;
                    }
                }
            }
        }

        /// <summary>
        /// Color themes follow the append pattern, counted by COLOR_Themes.
        /// </summary>
        void Write_THEMES_COLORS(byte[] buf, ref int cur_idx, byte[] self_buf, ref int self_bytes)
        {
            //If there are color themes to save
            if (COLOR_Themes.Count > 0)
            {
                Write_FlexCfg_Entry(buf, ref cur_idx, CFGTYP.custom_colors, COLOR_Themes.Count, self_bytes);
                foreach (ColorTheme t in COLOR_Themes)
                {
                    byte[] tmp_color = t.Get_Bytes();
                    Array.Copy(tmp_color, 0, self_buf, self_bytes, tmp_color.Length);
                    self_bytes += tmp_color.Length;
                }
            }
        }

        /// <summary>
        /// With combustion support, writes up to three sections in order: combustion internal
        /// channels, high-speed analog inputs, and a single trigger setup item. The combustion
        /// channels are appended contiguously, unlike the device_idx slots used by
        /// Write_INTERN_CHANNELS.
        /// </summary>
        void Write_COMBUSTION_FLOW_SETUP(byte[] buf, ref int cur_idx, byte[] self_buf, ref int self_bytes)
        {
            //Support for combustion analysis
            if (DEV_has_combustion_channels)
            {
                if (COMBUSTION_Channels.Count > 0)
                {
                    //Seek ahead when writing
                    Write_FlexCfg_Entry(buf, ref cur_idx, CFGTYP.combustion_intern_channels, COMBUSTION_Channels.Count, self_bytes);
                    foreach (INTERN_Channel t in COMBUSTION_Channels)
                    {
                        byte[] temp_arr = t.Get_Bytes();
                        Array.Copy(temp_arr, 0, self_buf, self_bytes, temp_arr.Length);
                        self_bytes += temp_arr.Length;
                    }
                }

                if (HS_AN_Inputs.Count > 0)
                {
                    Write_FlexCfg_Entry(buf, ref cur_idx, CFGTYP.hs_analog_inputs, HS_AN_Inputs.Count, self_bytes);
                    foreach (HS_ANALOG_Input t2 in HS_AN_Inputs)
                    {

                        // Each high-speed input fills a buffer sized by its length_in_bytes
                        // through Get_Item_In_Raw_Format, and exactly that many bytes are copied
                        // and skipped.
                        byte[] temp_arr = new byte[t2.length_in_bytes];                            //Temp array for data
                        t2.Get_Item_In_Raw_Format(ref temp_arr);                                //Get the channel encoded data
                        Array.Copy(temp_arr, 0, self_buf, self_bytes, t2.length_in_bytes);      //Transfer data to buffer
                        self_bytes += t2.length_in_bytes;                                  //Increase index
                    }

                    // The trigger setup entry is emitted only inside the high-speed input branch,
                    // with a count of 1, so it is absent when HS_AN_Inputs is empty.
                    Write_FlexCfg_Entry(buf, ref cur_idx, CFGTYP.trigger_setup, 1, self_bytes);
                    byte[] temp_arr1 = new byte[trigger_setup.length_in_bytes];                //Temp array for data
                    trigger_setup.Get_Item_In_Raw_Format(ref temp_arr1);                    //Get the channel encoded data
                    Array.Copy(temp_arr1, 0, self_buf, self_bytes, trigger_setup.length_in_bytes);          //Transfer data to buffer
                    self_bytes += trigger_setup.length_in_bytes;                           //Increase Index
                }
            }
        }
        #endregion
    }
}
