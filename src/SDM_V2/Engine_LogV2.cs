/*
 * Decodes the byte blocks that a connected device returns for its engine, alarm, performance and
 * preserved-channel logs, and shows each one as a modal dialog holding a sortable list. Every
 * decoder clears and refills the one shared item list, which each list control receives by
 * reference, so re-decoding followed by a refresh shows new data in the open dialog. Engine and
 * alarm values are read through redundant records that store each value twice, each copy followed
 * by a status byte, and a copy counts only when its status byte is 0xAA. The static clear-data
 * builders produce buffers in those same layouts, together with a device start address, for the
 * caller to write back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Valralio.Shared;
using Valralio.SDM_V2;
using Valralio.SDM_V2.DataTypes;
using Valralio.SDM_V2.COMMS;

namespace Valralio.SDM_V2
{
    /// <summary>
    /// Wraps one device configuration and one shared result list; each Process_and_Display method
    /// decodes into that list and then opens its own dialog, so only the most recently decoded log
    /// is held at any time.
    /// </summary>
    public class Engine_LogV2
    {
        /// <summary>
        /// Stored as given by the constructor; the decoders check it for null before decoding and
        /// report a missing configuration only in the engine log path.
        /// </summary>
        private Valralio_Config_V2 device_config = null;
        /// <summary>
        /// Passed by reference to every list control, and always refilled in place with Clear and
        /// Add, so a control that is already showing it sees the new rows after RefreshData.
        /// </summary>
        private List<object> lcv_log_items = new List<object>();

        public Engine_LogV2(Valralio_Config_V2 deviceconfig)
        {
            device_config = deviceconfig;
        }

        // NOTE: Arriving here, the data in byte array raw (read from the device) is organized as per item (channel) in our Valralio Config Settings
        public void Show_Engine_Log()
        {
            byte[] raw = DEVICE_Comms.Read_Engine_Log(device_config);

            // Decoding happens before the control is built, so the first view already has rows; a
            // null or empty read leaves the list empty but the dialog still opens.
            Process_and_Display_Engine_Log_Data(raw);

            ValralioXtraForm cvl_form = new ValralioXtraForm();
            cvl_form.Text = "Engine Log";
            // Rows are edited whole, the mode cannot be switched, and typed filtering works
            // against the Item column.
            var list = new EditListControl(ref lcv_log_items, cvl_form);
            list.edit_mode = EditListControl.ITEM_EDIT_MODE.row;
            list.can_change_edit_mode = false;
            list.allow_sorting = true;
            list.allow_grouping = false;
            list.allow_direct_type_filtering = true;
            list.filter_column_header = "Item";

            list.edit_on_enter = true;
            list.edit_on_double_click = true;
            list.toggle_enable_with_rightclick = false;
            list.font_size_delta = 1;
            // Every column starts hidden, so only the three columns added below are shown.
            list.start_with_all_columns_hidden = true;

            // After a row edit the control calls CVL_edit_Click, which re-reads the log from the
            // device and redraws, so an edit acts as a refresh of the whole list.
            list.Set_After_Edit_Action(CVL_edit_Click);

            //------------------
            list.Add_Visible_Column("Item");
            list.Add_Visible_Column("Value");
            list.Add_Visible_Column("Last Update");

            //COLORS
            list.Add_Colored_Cell("Item", "enabled", false, Color.FromArgb(24, Color.Purple), Color.Empty);
            // Rows get a faint purple or green tint (alpha 24 of 255), chosen by the enabled value
            // false or true.
            list.Add_Colored_Cell("Item", "enabled", true, Color.FromArgb(24, Color.Green), Color.Empty);

            //------------------
            cvl_form.Controls.Add(list);
            // Blocks until the dialog closes; the shared list keeps its rows afterwards.
            cvl_form.ShowDialog();
        }

        /// <summary>
        /// Builds the same dialog as Show_Engine_Log from bytes the caller already holds; null or
        /// empty input or a missing configuration opens nothing. The after-edit action still reads
        /// from the device, so a refresh replaces the supplied bytes with a live read.
        /// </summary>
        public void Process_and_Display_Engine_Log(byte[] raw)
        {
            if (raw != null)
            {
                if (raw.Length > 0)
                {
                    if (device_config != null)
                    {
                        Process_and_Display_Engine_Log_Data(raw);

                        ValralioXtraForm cvl_form = new ValralioXtraForm();
                        cvl_form.Text = "Engine Log";
                        var list = new EditListControl(ref lcv_log_items, cvl_form);
                        list.edit_mode = EditListControl.ITEM_EDIT_MODE.row;
                        list.can_change_edit_mode = false;
                        list.allow_sorting = true;
                        list.allow_grouping = false;
                        list.allow_direct_type_filtering = true;
                        list.filter_column_header = "Item";

                        list.edit_on_enter = true;
                        list.edit_on_double_click = true;
                        list.toggle_enable_with_rightclick = false;
                        list.font_size_delta = 1;
                        list.start_with_all_columns_hidden = true;

                        list.Set_After_Edit_Action(CVL_edit_Click);

                        //------------------
                        list.Add_Visible_Column("Item");
                        list.Add_Visible_Column("Value");
                        list.Add_Visible_Column("Last Update");

                        //COLORS
                        list.Add_Colored_Cell("Item", "enabled", false, Color.FromArgb(24, Color.Purple), Color.Empty);
                        list.Add_Colored_Cell("Item", "enabled", true, Color.FromArgb(24, Color.Green), Color.Empty);

                        //------------------
                        cvl_form.Controls.Add(list);
                        cvl_form.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Re-read the engine log from the device and refresh the list
        /// </summary>
        /// <param name="c">The clicked control</param>
        /// <param name="embedded_command">Unused</param>
        private void CVL_edit_Click(object c, string embedded_command)
        {
            // Only a list control sender triggers the re-read; because the control holds the
            // shared list, RefreshData shows the rows refilled by the decode.
            if (c is EditListControl)
            {
                byte[] raw = DEVICE_Comms.Read_Engine_Log(device_config);

                Process_and_Display_Engine_Log_Data(raw);

                (c as EditListControl).RefreshData();
            }
        }

        /// <summary>
        /// Engine log layout: a 16-bit header at offset 0 that must equal 1, then 20-byte items
        /// from offset 8, each a 10-byte value record followed by a 10-byte timestamp record, so
        /// item n starts at 8 + 20n. Items 0 to 4 are read in sequence, items 9 and 10 at fixed
        /// offsets, and custom items from item 11 onwards; items 5 to 8 are not shown. The record
        /// helpers index without bounds checks, so a buffer too short for these reads throws
        /// IndexOutOfRangeException.
        /// </summary>
        private void Process_and_Display_Engine_Log_Data(byte[] raw)
        {
            // Clearing first means null or empty input, a bad header or a missing configuration
            // all leave an empty list, so a refresh then shows no rows instead of the previous
            // ones.
            lcv_log_items.Clear();

            if (raw != null)
            {
                if (raw.Length > 0)
                {
                    if (device_config != null)
                    {
                        int cvl_pos = 0;
                        // Get_UInt16 returns 0 for a one-byte buffer, which fails this check and
                        // leads to the error message.
                        if (Get_UInt16(raw, ref cvl_pos) == 1)
                        {
                            cvl_pos = 8;
                            lcv_log_items.Clear();

                            // Item 0 is stored in seconds and shown in hours: raw 5400 gives
                            // 1.500. Each value read is followed by its timestamp read, which
                            // moves the position 20 bytes per item.
                            double dval = (double)Get_UInt32_Engine_Log(raw, ref cvl_pos) / (3600d);
                            string cvl_value = dval.ToString("0.000") + " ho";
                            string cvl_time = "Last Update: " + LogFileV2.Decode_Valralio_Timestamp(Get_UInt32_Engine_Log(raw, ref cvl_pos)).ToString();

                            lcv_log_items.Add(new Engine_Log_Review_Item(device_config, "Total Operation", cvl_value, cvl_time, false, false, false, (int)Valralio_Config_V2.ENGLOG_ITEM_TYPE.Operation_Time, 1)); //2 decimals



                            // Each generator uses two stored items, energy then runtime, 40 bytes:
                            // generator 1 at 28 and 48, generator 2 at 68 and 88, leaving the
                            // position at 108; the average-rate row is derived and reads no bytes.
                            for (int gen = 0; gen < 2; gen++)
                            {
                                // Energy is the raw value divided by 360000, so raw 180000 gives
                                // 0.50000; the unrounded value is kept for the average-rate row.
                                dval = (double)Get_UInt32_Engine_Log(raw, ref cvl_pos) / (360000d);
                                double energy = dval;
                                cvl_value = dval.ToString("0.00000") + " MW";
                                cvl_time = "Last Update: " + LogFileV2.Decode_Valralio_Timestamp(Get_UInt32_Engine_Log(raw, ref cvl_pos)).ToString();
                                lcv_log_items.Add(new Engine_Log_Review_Item(device_config, "Generator " + (gen + 1) +" Energy", cvl_value, cvl_time, false, false, false, (int)Valralio_Config_V2.ENGLOG_ITEM_TYPE.Engine_Energy, 2)); //5 decimals

                                // Runtime is stored in tenths of a second: raw 36615 gives 3661.5
                                // s, then hrs 1, rem_sec 61.5, mins 1, secs 1.5, shown as "1h 01m
                                // 01.5s".
                                dval = (double)Get_UInt32_Engine_Log(raw, ref cvl_pos) * 0.1;
                                int hrs = (int)(dval / (3600d));
                                double rem_sec = dval - (hrs * 3600);
                                int mins = (int)(rem_sec / (60d));
                                double secs = rem_sec - (mins * 60);


                                cvl_value = hrs.ToString() + "h " + mins.ToString("00") + "m " + secs.ToString("00.0") + "s";
                                cvl_time = "Last Update: " + LogFileV2.Decode_Valralio_Timestamp(Get_UInt32_Engine_Log(raw, ref cvl_pos)).ToString();
                                // The average-rate row after this divides the kept energy by
                                // runtime hours, reusing this runtime timestamp: energy 0.5 over
                                // 7200 s (2 hours) gives 0.250. It is added with item type -1.
                                lcv_log_items.Add(new Engine_Log_Review_Item(device_config, "Generator " + (gen + 1) +" Runtime", cvl_value, cvl_time, false, false, false, (int)Valralio_Config_V2.ENGLOG_ITEM_TYPE.Engine_Time, 2));


                                //calc avg fuel rate
                                lcv_log_items.Add(new Engine_Log_Review_Item(device_config, "Generator " + (gen + 1) +" Avg Rate", (energy / (dval / (3600d))).ToString("0.000") + " kWh/ho", cvl_time, false, false, false, -1, 0)); //3 decimals
                            }

                            // Offset 188 is 8 + 9 × 20, item 9; gas is the raw value divided by
                            // 36000, so raw 72000 gives 2.00 m3.
                            cvl_pos = 188;
                            dval = (double)Get_UInt32_Engine_Log(raw, ref cvl_pos) / (36000d);
                            cvl_value = dval.ToString("0.00") + " m3";
                            cvl_time = "Last Update: " + LogFileV2.Decode_Valralio_Timestamp(Get_UInt32_Engine_Log(raw, ref cvl_pos)).ToString();

                            lcv_log_items.Add(new Engine_Log_Review_Item(device_config, "Total Proc. Gas", cvl_value, cvl_time, false, false, false, (int)Valralio_Config_V2.ENGLOG_ITEM_TYPE.Process_Gas, 1)); //2 decimals


                            // Offset 208 is item 10, scaled like item 9.
                            cvl_pos = 208;
                            dval = (double)Get_UInt32_Engine_Log(raw, ref cvl_pos) / (36000d);
                            cvl_value = dval.ToString("0.00") + " m3";
                            cvl_time = "Last Update: " + LogFileV2.Decode_Valralio_Timestamp(Get_UInt32_Engine_Log(raw, ref cvl_pos)).ToString();

                            lcv_log_items.Add(new Engine_Log_Review_Item(device_config, "Total Fuel Gas", cvl_value, cvl_time, false, false, false, (int)Valralio_Config_V2.ENGLOG_ITEM_TYPE.Fuel_Gas, 1)); //2 decimals




                            //CUSTOM: require additional step of indexing log item to discover its Type (time sensitive)
                            cvl_pos = 228;
                            // One 20-byte item per configured custom item, in configuration order
                            // from offset 228 (item 11), so the buffer must hold at least 228 + 20
                            // × count bytes; the index 11 + l given to each row is the same item
                            // number that Get_Cleared_Engine_Log_Data uses.
                            for (int l = 0; l < device_config.ENGLOG_Items.Count; l++)
                            {
                                String cvl_final_value, cvl_format;
                                ENGINE_LOG_Item itm = device_config.ENGLOG_Items[l] as ENGINE_LOG_Item;
                                

                                //FIRST DISCOVER THE IDX IDENTIFIED FOR LOGGING
                                UInt32 idx = Get_UInt32_Engine_Log(raw, ref cvl_pos);
                                

                                // The stored value goes to the item's Get_Info, whose two output
                                // strings fill the label and value positions of the row; reading
                                // the timestamp record next keeps the position on the 20-byte
                                // stride.
                                itm.Get_Info((int)idx, out cvl_final_value, out cvl_format); 

                                //Then read index value, if needed (maintain position)
                                cvl_time = LogFileV2.Decode_Valralio_Timestamp(Get_UInt32_Engine_Log(raw, ref cvl_pos)).ToString();

                                //PREPENDING VALUES BASED ON TYPES
                                switch (itm.Get_Item_Type())
                                {
                                    // Min and max items are labelled with their last update,
                                    // total-time and count items with the time since reset; any
                                    // other type keeps the bare timestamp.
                                    case ENGINE_LOG_Item.ENGINE_LOG_ITEM_TYPE.min:
                                    case ENGINE_LOG_Item.ENGINE_LOG_ITEM_TYPE.max:
                                        {
                                            cvl_time = "Last Update: " + cvl_time; 
                                            break;
                                        }
                                    case ENGINE_LOG_Item.ENGINE_LOG_ITEM_TYPE.total_time:
                                    case ENGINE_LOG_Item.ENGINE_LOG_ITEM_TYPE.count:
                                        {
                                            cvl_time = "Since Reset: " + cvl_time; 
                                            break;
                                        }
                                }

                                

                                // Unlike the fixed rows, custom rows pass true for the first and
                                // third flags, and their index starts at 11.
                                Engine_Log_Review_Item eli = new Engine_Log_Review_Item(device_config, cvl_final_value, cvl_format, cvl_time,true, false, true, 11 + l, 1);
                                lcv_log_items.Add(eli);
                            }
                        }
                        else
                        {
                            // Reached when the header word is not 1.
                            MBox.ErrorMessage("ERROR!", "Your device is not responding properly.");
                        }
                    }
                    else
                    {
                        // Reached when there is data but no configuration to interpret it.
                        MBox.ErrorMessage("NO CONFIGURATION!", "ATTENTION: may need to select a device after connecting.");
                    }
                }
            }
        }


        /// <summary>
        /// This function processes the data specicially from the Alarm Log
        /// </summary>
        /// <param name="raw"></param>
        public void Process_and_Display_Alarms_Log(byte[] raw)
        {
            // Alarm layout: a 16-bit header at 0, a plain 4-byte timestamp at 2, then 64 entries
            // of 28 bytes from offset 8, 1800 bytes in all; each entry holds three 6-byte 16-bit
            // records (count, duration, raw value) and one 10-byte timestamp record. The header
            // value is not checked here, and a buffer shorter than 1800 bytes throws in the record
            // helpers.
            if (raw != null)
            {
                if (raw.Length > 0)
                {
                    if (device_config != null)
                    {
                        string device_timestap = "";

                        //First item in log appears to be a timestamp
                        //Format of the timestamp is seconds
                        int idx_word = 0;
                        // Read only to move the position to offset 2; the value is discarded.
                        Get_UInt16(raw, ref idx_word);  //Start of file (VALID LOG)
                        // A plain read with no status bytes; it returns 0 if fewer than 4 bytes
                        // remain.
                        device_timestap = LogFileV2.Decode_Valralio_Timestamp(Get_UInt32(raw, ref idx_word)).ToString();

                        idx_word = 8;


                        lcv_log_items.Clear();

                        //This is the "decoding"
                        for (int i = 0; i < 64; i++)
                        {
                            // Each entry's offset is computed directly (entry 3 starts at 92), so
                            // no entry depends on how far earlier reads moved the position.
                            int ndx = 8 + (i * 28);

                            ushort alarm_counts = Get_UInt16_Engine_Log(raw, ref ndx);
                            // Duration is stored in tenths: raw 125 gives 12.5.
                            double alarm_duration = (double)Get_UInt16_Engine_Log(raw, ref ndx) * 0.1;
                            // The cast to short turns 65535 into -1; the value is later converted
                            // as a reading of the alarm's configured channel.
                            short alarm_userlist_idx = (short)Get_UInt16_Engine_Log(raw, ref ndx);
                            string alarm_time = "Last Trip: " + LogFileV2.Decode_Valralio_Timestamp(Get_UInt32_Engine_Log(raw, ref ndx)).ToString(); //time value of last time threshold was exceeded


                            //determine name of alarm
                            if (i < 32) //internal alarm fixed values (builtin functions)
                            {
                                // Entries 0 to 31 are built-in alarms; the switch handles 0 to 21,
                                // so entries 22 to 31 keep "UNAVAILABLE" and empty strings.
                                string alarm_name = "UNAVAILABLE"; 
                                string cvl_notable_value = "";
                                string alarm_value = "";

                                // Each case pairs a built-in alarm name with a fixed function
                                // number looked up in the current configuration; if no data
                                // channel is assigned to that function, both strings stay empty.
                                // Cases 14 and 19 look up no function.
                                switch (i)
                                {
                                    case 0: { alarm_name = Valralio_Config_V2.BUILTIN_ALARM_TYPES[0]; cvl_notable_value = Function_Get_Name(device_config, 7); alarm_value = Function_Get_Value(device_config, alarm_userlist_idx, 7); break; }
                                    case 1: { alarm_name = Valralio_Config_V2.BUILTIN_ALARM_TYPES[1]; cvl_notable_value = Function_Get_Name(device_config, 10); alarm_value = Function_Get_Value(device_config, alarm_userlist_idx, 10); break; }
                                    case 2: { alarm_name = Valralio_Config_V2.BUILTIN_ALARM_TYPES[2]; cvl_notable_value = Function_Get_Name(device_config, 11); alarm_value = Function_Get_Value(device_config, alarm_userlist_idx, 11); break; }
                                    case 3: { alarm_name = Valralio_Config_V2.BUILTIN_ALARM_TYPES[3]; cvl_notable_value = Function_Get_Name(device_config, 13); alarm_value = Function_Get_Value(device_config, alarm_userlist_idx, 13); break; }
                                    case 4: { alarm_name = Valralio_Config_V2.BUILTIN_ALARM_TYPES[4]; cvl_notable_value = Function_Get_Name(device_config, 15); alarm_value = Function_Get_Value(device_config, alarm_userlist_idx, 15); break; }
                                    case 5: { alarm_name = Valralio_Config_V2.BUILTIN_ALARM_TYPES[5]; cvl_notable_value = Function_Get_Name(device_config, 19); alarm_value = Function_Get_Value(device_config, alarm_userlist_idx, 19); break; }
                                    case 6: { alarm_name = Valralio_Config_V2.BUILTIN_ALARM_TYPES[6]; cvl_notable_value = Function_Get_Name(device_config, 20); alarm_value = Function_Get_Value(device_config, alarm_userlist_idx, 20); break; }
                                    case 7: { alarm_name = Valralio_Config_V2.BUILTIN_ALARM_TYPES[7]; cvl_notable_value = Function_Get_Name(device_config, 22); alarm_value = Function_Get_Value(device_config, alarm_userlist_idx, 22); break; }
                                    case 8: { alarm_name = Valralio_Config_V2.BUILTIN_ALARM_TYPES[8]; cvl_notable_value = Function_Get_Name(device_config, 24); alarm_value = Function_Get_Value(device_config, alarm_userlist_idx, 24); break; }
                                    case 9: { alarm_name = Valralio_Config_V2.BUILTIN_ALARM_TYPES[9]; cvl_notable_value = Function_Get_Name(device_config, 25); alarm_value = Function_Get_Value(device_config, alarm_userlist_idx, 25); break; }
                                    case 10: { alarm_name = Valralio_Config_V2.BUILTIN_ALARM_TYPES[10]; cvl_notable_value = Function_Get_Name(device_config, 26); alarm_value = Function_Get_Value(device_config, alarm_userlist_idx, 26); break; }
                                    case 11: { alarm_name = Valralio_Config_V2.BUILTIN_ALARM_TYPES[11]; cvl_notable_value = Function_Get_Name(device_config, 28); alarm_value = Function_Get_Value(device_config, alarm_userlist_idx, 28); break; }
                                    case 12: { alarm_name = Valralio_Config_V2.BUILTIN_ALARM_TYPES[12]; cvl_notable_value = Function_Get_Name(device_config, 29); alarm_value = Function_Get_Value(device_config, alarm_userlist_idx, 29); break; }
                                    case 13: { alarm_name = Valralio_Config_V2.BUILTIN_ALARM_TYPES[13]; cvl_notable_value = Function_Get_Name(device_config, 30); alarm_value = Function_Get_Value(device_config, alarm_userlist_idx, 30); break; }
                                    case 14: { alarm_name = Valralio_Config_V2.BUILTIN_ALARM_TYPES[14]; alarm_value = ""; break; }
                                    case 15: { alarm_name = Valralio_Config_V2.BUILTIN_ALARM_TYPES[15]; cvl_notable_value = Function_Get_Name(device_config, 35); alarm_value = Function_Get_Value(device_config, alarm_userlist_idx, 35); break; }
                                    case 16: { alarm_name = Valralio_Config_V2.BUILTIN_ALARM_TYPES[16]; cvl_notable_value = Function_Get_Name(device_config, 37); alarm_value = Function_Get_Value(device_config, alarm_userlist_idx, 37); break; }
                                    case 17: { alarm_name = Valralio_Config_V2.BUILTIN_ALARM_TYPES[17]; cvl_notable_value = Function_Get_Name(device_config, 38); alarm_value = Function_Get_Value(device_config, alarm_userlist_idx, 38); break; }
                                    case 18: { alarm_name = Valralio_Config_V2.BUILTIN_ALARM_TYPES[18]; cvl_notable_value = Function_Get_Name(device_config, 39); alarm_value = Function_Get_Value(device_config, alarm_userlist_idx, 39); break; }
                                    case 19: { alarm_name = Valralio_Config_V2.BUILTIN_ALARM_TYPES[19]; alarm_value = ""; break; }
                                    case 20: { alarm_name = Valralio_Config_V2.BUILTIN_ALARM_TYPES[20]; cvl_notable_value = Function_Get_Name(device_config, 47); alarm_value = Function_Get_Value(device_config, alarm_userlist_idx, 47); break; }
                                    case 21: { alarm_name = Valralio_Config_V2.BUILTIN_ALARM_TYPES[21]; cvl_notable_value = Function_Get_Name(device_config, 51); alarm_value = Function_Get_Value(device_config, alarm_userlist_idx, 51); break; }
                                }


                                //NOW prepare return item
                                if (alarm_counts > 0 || alarm_duration > 0)
                                {
                                    // Only entries that tripped or built up duration get a row;
                                    // cleared entries read 0 for both, since zero-filled records
                                    // fail both status checks.
                                    Alarm_Log_Review_Item alarm = new Alarm_Log_Review_Item(alarm_name, cvl_notable_value, alarm_counts, alarm_duration, alarm_value, alarm_time);
                                    lcv_log_items.Add(alarm);
                                }
                            }
                            else  //alarms for data channels
                            {
                                // Entries 32 to 63 map to user flags 0 to 31: entry 40 is flag 8.
                                // A flag index beyond the configured list keeps "UNAVAILABLE".
                                int cvl_valralio_user_idx = i - 32;

                                //decide name of alarm
                                string alarm_name = "UNAVAILABLE";
                                string cvl_notable_value = "";
                                string alarm_value = "";

                                //decide notable value and actual value
                                if (cvl_valralio_user_idx >= 0 && cvl_valralio_user_idx < device_config.FLAGS_User.Count)
                                {
                                    // User-flag alarms take the flag label as their name and leave
                                    // both value strings empty.
                                    alarm_name = ((USER_Flag)device_config.FLAGS_User[cvl_valralio_user_idx]).Label; //this is the actual name of the alarm
                                    alarm_value = "";
                                }

                                //NOW prepare return item
                                if (alarm_counts > 0 || alarm_duration > 0)
                                {
                                    Alarm_Log_Review_Item alarm = new Alarm_Log_Review_Item(alarm_name, cvl_notable_value, alarm_counts, alarm_duration, alarm_value, alarm_time);
                                    lcv_log_items.Add(alarm);
                                }
                            }
                        }


                        //NOW FORMAT DATA DISPLAY
                        ValralioXtraForm cvl_form = new ValralioXtraForm();
                        // The title carries the header timestamp read at offset 2.
                        cvl_form.Text = "Alarms Log: " + device_timestap;

                        var list = new EditListControl(ref lcv_log_items, cvl_form);
                        list.edit_mode = EditListControl.ITEM_EDIT_MODE.row;
                        list.can_change_edit_mode = false;
                        list.allow_sorting = true;
                        list.allow_grouping = false;
                        list.allow_direct_type_filtering = true;
                        list.filter_column_header = "Alarm";

                        list.edit_on_enter = true;
                        list.edit_on_double_click = true;
                        list.toggle_enable_with_rightclick = false;
                        list.font_size_delta = 1;
                        list.start_with_all_columns_hidden = true;

                        list.Add_Visible_Column("Alarm");
                        list.Add_Visible_Column("Active");
                        list.Add_Visible_Column("Value");
                        list.Add_Visible_Column("Limit");
                        list.Add_Visible_Column("Duration");
                        list.Add_Visible_Column("Last Trip");
                        list.Add_Custom_Caption("Count");


                        //COLORS                  
                        list.Add_Colored_Cell("Alarm", "Active", true, Color.FromArgb(32, Color.Yellow), Color.Empty);

                        //------------------
                        cvl_form.Controls.Add(list);
                        cvl_form.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Process the performance log readings into well-formatted auditable data
        /// </summary>
        public void Process_and_Display_Performance_Log(byte[] raw)
        {
            // Performance log layout: an 8-byte header, then 20-byte entries to the end of the
            // buffer. The count is (length - 8) / 20, so 108 bytes give 5 entries and a trailing
            // partial entry is ignored; buffers shorter than 28 bytes give none, and the dialog
            // still opens with no rows.
            if (raw != null)
            {
                if (raw.Length > 0)
                {
                    if (device_config != null)
                    {
                        int idx_word = 0;
                        // These three header reads are discarded; the position is then set to 8
                        // regardless of how far they moved.
                        Get_UInt16(raw, ref idx_word);
                        Get_UInt16(raw, ref idx_word);  //Start of file (VALID LOG)
                        Get_UInt16(raw, ref idx_word);

                        idx_word = 8;


                        //This is the "decoding"
    
                        //we dont know the expected count of entries, chunk array in chunks.  each chunk is 20 bytes.
                        int count_of_entries = (raw.Length - idx_word) / 20;
                        lcv_log_items.Clear();
                        for (int i = 0; i < count_of_entries; i++)
                        {
                            // Each entry is copied into its own 20-byte array for
                            // Create_Review_Item; entries for which it returns null are left out.
                            byte[] chunk = new byte[20];

                            //retrieve/reassemble the chunk, 20 bytess each
                            for (int u = 0; u < 20; u++)
                            {
                                chunk[u] = raw[idx_word + (i * 20) + u];
                            }

                            Performance_Log_Review_Item prli = Performance_Log_Review_Item.Create_Review_Item(chunk);

                            if (prli != null)
                            {
                                lcv_log_items.Add(prli);
                            }
                        }




                        //NOW FORMAT DATA DISPLAY
                        ValralioXtraForm cvl_form = new ValralioXtraForm();
                        cvl_form.Text = "Performance Log";

                        var list = new EditListControl(ref lcv_log_items, cvl_form);
                        list.edit_mode = EditListControl.ITEM_EDIT_MODE.row;
                        list.can_change_edit_mode = false;
                        list.allow_sorting = true;
                        list.allow_grouping = false;
                        list.allow_direct_type_filtering = true;
                        list.filter_column_header = "Event";

                        list.edit_on_enter = true;
                        list.edit_on_double_click = true;
                        list.toggle_enable_with_rightclick = false;
                        list.font_size_delta = 1;
                        list.start_with_all_columns_hidden = true;

                        list.Add_Visible_Column("Event");
                        list.Add_Visible_Column("Value");
                        list.Add_Visible_Column("Time");


                        //COLORS                  
                        list.Add_Colored_Cell("Event", "Reset", true, Color.FromArgb(24, Color.Green), Color.Empty);

                        //------------------
                        cvl_form.Controls.Add(list);
                        cvl_form.ShowDialog();

                    }
                }
            }
        }

        /// <summary>
        /// Process the preserved channel readings into well-formatted auditable data
        /// </summary>
        public void Process_and_Display_Preserved_Channels_Log(byte[] raw)
        {
            // Preserved-channel layout: one plain 4-byte little-endian value per configured
            // preserved channel, in configuration order from offset 0, with no header or status
            // bytes. If the buffer runs short, Get_UInt32 returns 0 without advancing, so every
            // later channel shows 0. No dialog opens when the device allows no preserved channels
            // or none are configured.
            if (raw != null)
            {
                if (raw.Length > 0)
                {
                    if (device_config != null)
                    {
                        int idx_word = 0;

                        //NOW populate the cvl_log_items -- ACQUIRED AFTER CONFIGURATION WITH DEVICE
                        lcv_log_items.Clear();

                        if (device_config.DEV_max_preserved_channels > 0)
                        {
                            if (device_config.PRESERVED_Channels.Count > 0)
                            {
                                for (int i = 0; i < device_config.PRESERVED_Channels.Count; i++)
                                {
                                    int idx = ((PRESERVED_Channel)device_config.PRESERVED_Channels[i]).source_ref;

                                    // The returned source and label are not used.
                                    Valralio_Config_V2.Get_Channel_Source_and_Label(device_config, idx, true);


                                    // The cast keeps the bits, so 0xFFFFFFFF becomes -1.
                                    int tmp = (int)Get_UInt32(raw, ref idx_word);
                                    Object o = Valralio_Config_V2.Get_Channel(device_config, idx);

                                    // A reference that does not resolve to a data channel still
                                    // gets a row with a null channel, so there is one row per
                                    // configured preserved channel.
                                    if (o != null && o is DataChannel)
                                    {
                                        Preserved_Channel_Review prc = new Preserved_Channel_Review(tmp, (DataChannel)o);
                                        lcv_log_items.Add(prc);
                                    }
                                    else
                                    {
                                        Preserved_Channel_Review prc = new Preserved_Channel_Review(tmp, null);
                                        lcv_log_items.Add(prc);
                                    }
                                }

                                //NOW FORMAT DATA DISPLAY
                                if (lcv_log_items.Count > 0)
                                {
                                    ValralioXtraForm cvl_form = new ValralioXtraForm();
                                    cvl_form.Text = "Preserved Channels";

                                    var list = new EditListControl(ref lcv_log_items, cvl_form);
                                    list.edit_mode = EditListControl.ITEM_EDIT_MODE.row;
                                    list.can_change_edit_mode = false;
                                    list.allow_sorting = true;
                                    list.allow_grouping = false;
                                    // With typed filtering off, no filter column is set for this
                                    // list.
                                    list.allow_direct_type_filtering = false;

                                    list.edit_on_enter = true;
                                    list.edit_on_double_click = true;
                                    list.toggle_enable_with_rightclick = false;
                                    list.font_size_delta = 1;

                                    list.start_with_all_columns_hidden = true;
                                    list.Add_Visible_Column("Name");
                                    list.Add_Visible_Column("Value");

                                    //COLORS                  
                                    list.Add_Colored_Cell("Name", "Value", true, Color.FromArgb(24, Color.Green), Color.Empty);

                                    //------------------
                                    cvl_form.Controls.Add(list);
                                    cvl_form.ShowDialog();
                                }
                            }
                        }
                    }
                }
            }
        }




        /// <summary>
        /// Determine the summarized value of the function, using the current actively configured userlist (Channel Lists).
        /// </summary>
        /// <param name="cvl_config"></param>
        /// <param name="idx"></param>
        /// <returns></returns>
        private string Function_Get_Value(Valralio_Config_V2 cvl_config, short idx, byte func_enum)
        {
            // Finds the channel assigned to the function number and converts the raw reading idx
            // into a value with units through that channel; anything other than a data channel,
            // including null, gives an empty string.
            object o = Valralio_Config_V2.Get_Channel_from_Function(cvl_config, func_enum);

            if (o != null)
            {
                if (o is DataChannel)
                {
                    return DataChannel.Get_Real_Value_with_Units(idx, (DataChannel)o);
                }
            }

            return "";
        }

        /// <summary>
        /// Determine the name of the function
        /// </summary>
        /// <param name="cvl_config"></param>
        /// <param name="func_enum"></param>
        /// <returns></returns>
        private string Function_Get_Name(Valralio_Config_V2 cvl_config, byte func_enum)
        {
            // Gives "Source: Label" of the channel assigned to the function number, or an empty
            // string when none is a data channel.
            object o = Valralio_Config_V2.Get_Channel_from_Function(cvl_config, func_enum);

            if (o != null)
            {
                if (o is DataChannel)
                {
                    return ((DataChannel)o).Source + ": " + ((DataChannel)o).Label;
                }
            }

            return "";
        }



        //***********************************************************
        //     MISC HELPER METHODS
        //***********************************************************
        /// <summary>
        /// Helper functions for accessing data in individual bytes.
        /// </summary>
        /// <param name="_data"></param>
        /// <param name="pos"></param>
        /// <returns></returns>
        private static UInt16 Get_UInt16(byte[] _data, ref int pos)
        {
            // Little-endian: bytes 34 12 give 0x1234, and pos advances by 2. A position out of
            // range, or only one byte left, returns 0 and leaves pos unchanged, so callers cannot
            // tell a stored 0 from missing data.
            int cvl_data_length = _data.Length;

            if (pos < 0 || pos >= cvl_data_length)
            {
                
            }
            else
            {
                if (pos < cvl_data_length - 1)
                {
                    UInt16 result = (UInt16)((_data[pos + 1] << 8) + _data[pos]);
                    pos += 2;

                    return result;
                }
            }

            return 0;
        }

        /// <summary>
        /// Helper functions for accessing data in individual bytes.
        /// </summary>
        /// <param name="_data"></param>
        /// <param name="pos"></param>
        /// <returns></returns>
        public static UInt32 Get_UInt32(byte[] _data, ref int pos)
        {
            // Little-endian over four bytes; it needs pos + 3 inside the buffer, else it returns 0
            // without advancing. The sum is built as Int32 and cast, so a top byte of 0x80 or more
            // keeps its bit pattern in the unsigned result.
            int cvl_data_length = _data.Length;

            if (pos < 0 || pos >= cvl_data_length)
            {
                
            }
            else
            {
                if (pos < cvl_data_length - 3)
                {
                    Int32 result = (_data[pos + 3] << 24) + (_data[pos + 2] << 16) + (_data[pos + 1] << 8) + _data[pos];
                    pos += 4;

                    return (UInt32)result;
                }
            }

            return 0;
        }

        /// <summary>
        /// Acquire one 6 byte log item and return its 16 bit value.
        /// Return one item at a time, ensuring it is not a placeholder value "deadzone"
        /// </summary>
        /// <param name="c"></param>
        /// <param name="d"></param>
        /// <returns></returns>
        private static UInt16 Get_UInt16_Engine_Log(byte[] c, ref int d)
        {
            // Six-byte record: value at 0 and 1, status at 2, backup copy at 3 and 4, status at 5.
            // The caller must leave 6 bytes from d, since the status bytes are read without bounds
            // checks.
            byte cvl_flag = c[d + 2]; //status byte
            int cvl_flag_match = 0xaa; //170

            // The first copy is used when byte 2 is 0xAA, else the backup when byte 5 is 0xAA,
            // else 0. Every path advances d by 6, keeping later records aligned: 2C 01 AA 00 00 00
            // gives 300.
            if (cvl_flag != cvl_flag_match)
            {
                {
                    if (c[d + 5] == 0xaa)
                    {
                        UInt16 result16 = (UInt16)((c[d + 4] << 8) + c[d + 3]);  
                        d += 6;
                        return result16;
                    }
                }

                d += 6;
            }
            else
            {
                UInt16 result = (UInt16)((c[d + 1] << 8) + c[d]);
                d += 6;

                return result;
            }

            

            return 0; //assume invalid data based on cvl_flag logic
        }

        /// <summary>
        /// Acquire one 10 byte log item and return its 32 bit value.
        /// return one item at a time
        /// </summary>
        /// <param name="c"></param>
        /// <param name="d"></param>
        /// <returns></returns>
        private static UInt32 Get_UInt32_Engine_Log(byte[] c, ref int d)
        {
            //STATUS BYTES
            byte cvl_flag = c[d + 4]; //status byte
            // Ten-byte record: value at 0 to 3, status at 4, backup copy at 5 to 8, status at 9,
            // read without bounds checks. The first copy wins when byte 4 is 0xAA, else the backup
            // when byte 9 is 0xAA, else 0; d always advances by 10.
            int cvl_flag_match = 0xaa; //170

            if (cvl_flag != cvl_flag_match)
            {
                {
                    if (c[d + 9] == 0xaa)
                    {
                        Int32 result32 = (c[d + 8] << 24) + (c[d + 7] << 16) + (c[d + 6] << 8) + c[d + 5];  
                        d += 10;
                        return (UInt32)result32;
                    }

                    
                }

                d += 10;
            }
            else
            {
                // 10 0E 00 00 AA gives 0x0E10, 3600.
                Int32 result = (c[d + 3] << 24) + (c[d + 2] << 16) + (c[d + 1] << 8) + c[d];
                d += 10;

                return (UInt32)result;
            }
            
            


            return 0; //assume invalid data based on cvl_flag logic
        }

        /// <summary>
        /// Write a 10 byte log item (value, status, value copy, status) into the buffer
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="addr"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static void Safe_Write_UInt32(byte[] buffer, UInt32 addr, UInt32 value)
        {
            // Writes the value little-endian in bytes 0 to 3 and again in 5 to 8, with 0xAA in
            // bytes 4 and 9, which is the layout Get_UInt32_Engine_Log reads from its first copy.
            // Bytes addr to addr + 9 must fit in the buffer.
            buffer[addr] = (byte)value;  //LSB
            buffer[addr + 1] = (byte)(value >> 8);
            buffer[addr + 2] = (byte)(value >> 16);
            buffer[addr + 3] = (byte)(value >> 24);

            //STATUS BYTES
            buffer[addr + 4] = 0xAA; //host message (undocumented)

            //Reserved Bytes
            buffer[addr + 5] = (byte)(value);
            buffer[addr + 6] = (byte)(value >> 8);
            buffer[addr + 7] = (byte)(value >> 16);
            buffer[addr + 8] = (byte)(value >> 24);

            //STATUS BYTES
            buffer[addr + 9] = 0xAA; //host message (undocumented)
        }


        /// <summary>
        /// Generate the data to clear the engine log items using "SPECIAL" enums instead of fixed values [0, 4294967295)
        /// </summary>
        /// <param name="cfg"></param>
        /// <returns></returns>
        public static void Get_Cleared_Engine_Log_Data(Valralio_Config_V2 cfg, int start_item_idx, int total_items, out UInt32 start_address, out byte[] write_data)
        {
            // The outputs are set first, so a null configuration returns address 0 and no data.
            start_address = 0;
            write_data = null;

            if (cfg == null)
            {
                return;
            }

            // Items are 20 bytes from offset 8 of the engine log area: start_item_idx 11 with
            // total_items 3 gives ADDR_ENGINE_LOG + 228 and a 60-byte buffer.
            start_address = (UInt32)cfg.ADDR_ENGINE_LOG + 8 + ((UInt32)start_item_idx * 20);
            write_data = new byte[total_items * 20]; //20 bytes per log item

            UInt32 buf_pos = 0;
            UInt32 cvl_timestamp = LogFileV2.Get_Current_Valralio_Timestamp();

            for (int i = 0; i < total_items; i++)
            {
                //we need to understand the log items desired
                if (i + start_item_idx > 10)
                {
                    //find out custom log item (logitem enum)
                    int l = i + start_item_idx - 11;

                    // Absolute item numbers above 10 are custom items, with l = number - 11; a
                    // number past the configured list gets a zero value.
                    if (l >= 0 && l < cfg.ENGLOG_Items.Count)
                    {
                        switch (((ENGINE_LOG_Item)cfg.ENGLOG_Items[l]).Get_Item_Type())
                        {
                            // Min items start at 0x7FFFFFFF, the largest signed 32-bit value, and
                            // max items at 0x80000000, the smallest signed 32-bit value when read
                            // as Int32; total-time and count items start at 0. A type not listed
                            // here is not written, so its bytes, status bytes included, stay zero
                            // and read back as 0.
                            case ENGINE_LOG_Item.ENGINE_LOG_ITEM_TYPE.min: { Safe_Write_UInt32(write_data, buf_pos, 0x7FFFFFFF); break; }
                            case ENGINE_LOG_Item.ENGINE_LOG_ITEM_TYPE.max: { Safe_Write_UInt32(write_data, buf_pos, 0x80000000); break; }
                            case ENGINE_LOG_Item.ENGINE_LOG_ITEM_TYPE.total_time: { Safe_Write_UInt32(write_data, buf_pos, 0); break; }
                            case ENGINE_LOG_Item.ENGINE_LOG_ITEM_TYPE.count: { Safe_Write_UInt32(write_data, buf_pos, 0); break; }
                        }
                    }
                    else
                    {
                        Safe_Write_UInt32(write_data, buf_pos, 0);
                    }
                }
                else //all other items = 0
                {
                    // Fixed items 0 to 10 always clear to zero.
                    Safe_Write_UInt32(write_data, buf_pos, 0);
                }

                

                //Move over 10 bytes
                buf_pos += 10;

                //Timestamp
                Safe_Write_UInt32(write_data, buf_pos, cvl_timestamp);

                // Each item's timestamp record gets the same current timestamp, taken once before
                // the loop.
                buf_pos += 10;
            }
        }


        /// <summary>
        /// Generate the data to clear the alarm log data block
        /// </summary>
        /// <param name="cfg"></param>
        /// <returns></returns>
        public static void Get_Cleared_Alarms_Log_data(Valralio_Config_V2 cfg, out UInt32 start_address, out byte[] write_data)
        {
            // A configured alarm log address of 0 or below returns address 0 and no data.
            int cvl_hold = cfg.ADDR_ALARMS_LOG;

            if (cvl_hold > 0)
            {
                //RETURN BUFFER ALLOCATION: 8 byte header + 64 alarm entries x 28 bytes = 1800
                start_address = (UInt32)cfg.ADDR_ALARMS_LOG;
                // 8-byte header plus 64 entries of 28 bytes; the entries stay zero, so the decoder
                // reads 0 count and 0 duration and shows no rows for them.
                byte[] cvl_alarms_bytes = new byte[1800];

                write_data = cvl_alarms_bytes;

                //VALID FLAG
                cvl_alarms_bytes[0] = 0x01;

                //timestamp, LSB first
                UInt32 cvl_timestamp = LogFileV2.Get_Current_Valralio_Timestamp(); 
                // The timestamp goes little-endian into bytes 2 to 5, where the decoder reads it
                // with Get_UInt32; byte 1 stays 0, so the header word reads as 1.
                cvl_alarms_bytes[2] = (byte)(cvl_timestamp); //LSB
                cvl_alarms_bytes[3] = (byte)(cvl_timestamp >> 8);
                cvl_alarms_bytes[4] = (byte)(cvl_timestamp >> 16);
                cvl_alarms_bytes[5] = (byte)(cvl_timestamp >> 24);

                return;
            }

            start_address = 0;
            write_data = null;
        }
    }
}
