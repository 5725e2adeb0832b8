/*
 * Keeps the device's media library in step with the one saved on this machine, runs a USB firmware
 * update, and streams realtime data from the device into grids. For media, Check_Media_Mismatched
 * compares a checksum of the local library with one read from device memory. On a mismatch, or
 * when the user asks, it calls Compare_and_Update_Device_Media, which writes the items, then the
 * directory, then the checksum, and finally saves the library through Auto_Save_Media_Libraries to
 * the same per-device .ini file that Auto_Load_Device_Media reads. For streaming, each toggle
 * handler calls Start_Realtime with a stream mode, and a 10 ms timer tick drains data for
 * whichever button is checked. The counter realtime_time, shared by the tick and its initialiser,
 * counts time with no data and stops the stream through the run/stop button once it passes
 * rt_timeout.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Diagnostics;
using Valralio.SDM_V2;
using Valralio.SDM_V2.DataTypes;
using Valralio.SDM_V2.COMMS;
using Valralio.SDM_V2.MediaItems;
using System.Drawing;
using DevExpress.Utils;
using Valralio.Shared.GPS;
using Valralio.Shared;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraEditors;

namespace IxriTro
{
    public partial class SDM_Form : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// show_matching_message only controls the "not connected" error and the prompt shown when
        /// the checksums match. The mismatch prompt appears whatever its value. With no config, or
        /// a device without media memory, the method returns without any message.
        /// </summary>
        private void Check_Media_Mismatched(bool show_matching_message)
        {
            if (Valralio_Config == null)
                return;

            if (((Valralio_Config_V2)Valralio_Config).DEV_has_media_memory == false)
                return;

            // A non-zero result from Find_Device is treated as "no device found".
            if (DEVICE_Comms.Find_Device() != 0)
            {
                if (show_matching_message)
                    MBox.ErrorMessage("Error Comparing Media Library", "Device is not connected");
                return;
            }

            // The system media list is rebuilt and handed to the library, and config.media is
            // replaced with the full library list. This happens before the checksum is calculated,
            // so the checksum reflects the refreshed list.
            List<MediaItem> device_media = new List<MediaItem>();
            string status = ((Valralio_Config_V2)Valralio_Config).Initialise_System_MediaItemsList(ref device_media);
            ((Valralio_Config_V2)Valralio_Config).media_lib.Set_System_Media(device_media);
            ((Valralio_Config_V2)Valralio_Config).media = ((Valralio_Config_V2)Valralio_Config).media_lib.Get_All_Media_Library();

            uint checksum = MediaLibrary.Calculate_Media_Library_Checksum((Valralio_Config_V2)Valralio_Config);
            
            // Four bytes are read from the device config area where the media library checksum is
            // stored.
            byte[] buffer = DEVICE_Comms.Read_Device_Config((uint)((Valralio_Config_V2)Valralio_Config).ADDR_MEDIA_LIBRARY_CHECKSUM, 4);
            // A failed or short read leaves device_checksum at 0, so it counts as a mismatch
            // unless the local checksum is also 0.
            uint device_checksum = 0;

            if (buffer != null && buffer.Length == 4)
            {
                // The bytes are passed in reverse order, which matches the write in
                // Compare_and_Update_Device_Media, where buffer[0] holds the lowest byte. For
                // example, a read of 78 56 34 12 yields 0x12345678 when the first argument is the
                // high byte.
                device_checksum = DataChannel.FourBytesToUInt(buffer[3], buffer[2], buffer[1], buffer[0]);
            }

            if (checksum != device_checksum)
            {
                int result = MBox.Multi_Option("Media Library Mismatch", "Valralio_Tools does not match the device media library, please take a look" + "\r\n\r\nWould you like to overwrite the device with it's saved Media Library?", MessageBoxIcon.Warning, new string[] { "Write Device Media Library", "Leave Device unchanged" }, null, 1);

                // Option 0 is "Write Device Media Library". Any other choice leaves the device
                // unchanged.
                if (result == 0)
                {
                    // user_ask is true here, so Compare_and_Update_Device_Media skips its own
                    // question because the user has already agreed.
                    Compare_and_Update_Device_Media(true, checksum);
                }
            }
            else
            {
                if (show_matching_message)
                {
                    if (MBox.Question("Media Library comparison", "Valralio_Tools and the device Media Libraries match, would you like to check the media on the device anyway?", 1) == DialogResult.Yes)
                    {
                        Compare_and_Update_Device_Media(true, checksum);
                    }
                }
            } 
        }

        /// <summary>
        /// Writes the local media items, the directory and then new_checksum to the device, and
        /// reports the outcome on the progress bar. When user_ask is false, the user is asked
        /// first, and a Yes sets update_medis. new_checksum should be the value from
        /// MediaLibrary.Calculate_Media_Library_Checksum, so the next Check_Media_Mismatched finds
        /// a match.
        /// </summary>
        private void Compare_and_Update_Device_Media(bool user_ask, uint new_checksum)
        {
            if (((Valralio_Config_V2)Valralio_Config).DEV_has_media_memory == false)
                return;

            if (DEVICE_Comms.Find_Device(new DEVICE_Comms.ProgressMade(UpdateProgressBar)) != 0)
            {
                return;
            }

            // Prepare_Media_Update runs after the device is found and before any question or
            // device read.
            Prepare_Media_Update();

            bool update_medis = false;
            if (user_ask == false)
            {
                DialogResult result = MBox.Question("Update Device Media", "There are medias that don't match on the device, would you like to update?", 1);
                if (result == DialogResult.Yes)
                {
                    update_medis = true;
                }
            }
            
            Valralio_Config_V2 config = (Valralio_Config_V2)Valralio_Config;

            // The user media report is collected into media_lib_settings. A null report leaves the
            // string empty.
            string media_lib_settings = "";
            string user_media_info = config.media_lib.Get_User_Media_Report();
            if (user_media_info != null)
            {
                media_lib_settings += user_media_info;
            }

            DEVICE_Comms.ProgressMade progress1 = new DEVICE_Comms.ProgressMade(this.UpdateProgressBar);
            // Reads the device's current item list, reporting progress through the same callback
            // used for the writes below.
            List<MediaItem> device_media_items = DEVICE_Comms.Read_Media_Flash_Items_List(progress1);

            int media_updated = 0;
            
            // The total byte count of all local items is only logged. It is summed as a uint, so a
            // total above uint.MaxValue would wrap.
            uint media_total_bytes = 0;
            for (int i = 0; i < config.media.Count; i++)
            {
                media_total_bytes += config.media[i].lengthbytes;
            }
            Logger.Log(Logger.TYPE.INFO, "Media total required bytes=" + media_total_bytes.ToString());

            // Item 0 is compared on its own and is never written by the loop below, which starts
            // at index 1. A mismatch on item 0 only sets update_medis.
            if (device_media_items.Count > 0 && config.media.Count > 0)
            {
                if (device_media_items[0].Identical_with_Other(config.media[0]) == false)
                {
                    update_medis = true;
                    Logger.Log(Logger.TYPE.INFO, "First media item doesn't match");
                }
            }

            int num_errors = 0;
            for (int i = 1; i < config.media.Count; i++)
            {
                MediaItem m2 = config.media[i];
                // do_nothing is never set to true, so the condition below holds for every item.
                // Each item from index 1 up is written whatever the comparison found, and the
                // comparison only affects the log.
                bool do_nothing = false;
                // Indices past the end of the device list are items the device does not have yet,
                // and they are logged as extra.
                if (i < device_media_items.Count)
                {
                    if (device_media_items[i].Identical_with_Other(m2) == true)
                    {
                        Logger.Log(Logger.TYPE.INFO, "Media " + i.ToString() + " matches with device:" + m2.TYPE.ToString() + " , " + m2.count.ToString());
                    }
                    else
                    {
                        Logger.Log(Logger.TYPE.INFO, "Media " + i.ToString() + " doesn't match with device");
                    }
                }
                else
                {
                    Logger.Log(Logger.TYPE.INFO, "There are extra media properties to write:" + m2.TYPE.ToString() + " , " + m2.count.ToString() + " , Flash=" + m2.flash_address.ToString("x"));
                }

                if (do_nothing == false || update_medis)
                {
                    // A result of 0 counts as one successful update. Any other value is added to
                    // num_errors, so the error total is the sum of the returned values.
                    int result = DEVICE_Comms.Update_Media_Item_Data(config.media, i, false, progress1);
                    num_errors += result;
                    if (result == 0)
                    {
                        media_updated++;
                    }
                }
                else
                {
                    Logger.Log(Logger.TYPE.INFO, "Media " + i.ToString() + " match shortcut");
                }
            }
            // The directory is written after all items, and its result joins the same error total.
            num_errors += DEVICE_Comms.Update_Media_Flash_Items_Directory(config.media, progress1);

            // The checksum is laid out lowest byte first. For example, 0x12345678 becomes 78 56 34
            // 12, the order Check_Media_Mismatched reverses when it reads the checksum back.
            byte[] buffer = new byte[4];
            buffer[0] = (byte)(new_checksum & 0xff);
            buffer[1] = (byte)(new_checksum >> 8);
            buffer[2] = (byte)(new_checksum >> 16);
            buffer[3] = (byte)(new_checksum >> 24);

            // The checksum is written last, after the items and the directory, and only when they
            // were all written, so a failed update is offered again.
            if (num_errors == 0)
                num_errors += DEVICE_Comms.Write_Device_Configuration(buffer, config.ADDR_MEDIA_LIBRARY_CHECKSUM, 4);

            // Only the else branch has an effect: it logs "no update required" when no item was
            // written and update_medis stayed false.
            if (media_updated > 0 || update_medis)
            {
            }
            else
            {
                Logger.Log(Logger.TYPE.INFO, "All media matches, no update required");
            }

            // The final status stays in the progress bar: green when every write returned 0, red
            // with the error total otherwise.
            if (num_errors == 0)
            {
                UpdateProgressBar(0, 100, 0, "Media Update is OK", Color.Green);
            }
            else
            {
                UpdateProgressBar(0, 100, 0, "Media Update failed with " + num_errors.ToString() + " errors", Color.Red);
            }

            // The library is saved to the per-device file whether or not the device writes
            // succeeded.
            Auto_Save_Media_Libraries();
        }

        /// <summary>
        /// Imports the user media library from "&lt;type&gt; &lt;serial&gt;.ini" in the media_libs
        /// folder under local application data. It returns quietly when there is no config or the
        /// device has no serial or type.
        /// </summary>
        private void Auto_Load_Device_Media()
        {
            if(Valralio_Config == null)
                return;

            // media_libs_path is a field that is worked out once and then reused by this method
            // and Auto_Save_Media_Libraries. The folder is created if it is missing.
            if (media_libs_path == null)
            {
                string app_data = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                media_libs_path = Path.Combine(app_data, "media_libs");
                if (Directory.Exists(media_libs_path) == false)
                {
                    Directory.CreateDirectory(media_libs_path);
                }
            }

            // The folder is checked again because media_libs_path may have been set earlier and
            // the folder may no longer exist.
            if (media_libs_path == null || Directory.Exists(media_libs_path) == false || DEVICE_Comms.Get_DevId_Serial() == null)
            {
                return;
            }
            if (DEVICE_Comms.Get_DevId_Type() == null) { return; }

            // The file name joins the device type and serial with a space, for example "T 42.ini"
            // for type T and serial 42. Each device therefore gets its own library file.
            string media_file = DEVICE_Comms.Get_DevId_Type() + " " + DEVICE_Comms.Get_DevId_Serial() + ".ini";
            media_file = Path.Combine(media_libs_path, media_file);
            ((Valralio_Config_V2)Valralio_Config).media_lib.Import_User_MediaLibrary(media_file);
        }

        /// <summary>
        /// Saves the user media library to the same per-device path that Auto_Load_Device_Media
        /// reads, so a saved library is picked up on the next load for that device.
        /// </summary>
        private void Auto_Save_Media_Libraries()
        {
            if (Valralio_Config == null)
                return;

            if (media_libs_path == null)
            {
                string app_data = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                media_libs_path = Path.Combine(app_data, "media_libs");
                if (Directory.Exists(media_libs_path) == false)
                {
                    Directory.CreateDirectory(media_libs_path);
                }
            }

            if (Valralio_Config == null || media_libs_path == null || Directory.Exists(media_libs_path) == false || DEVICE_Comms.Get_DevId_Serial() == null)
            {
                return;
            }
            if (DEVICE_Comms.Get_DevId_Type() == null) { return; }

            String pathString2 = DEVICE_Comms.Get_DevId_Type() + " " + DEVICE_Comms.Get_DevId_Serial() + ".ini";
            pathString2 = System.IO.Path.Combine(media_libs_path, pathString2);

            ((Valralio_Config_V2)Valralio_Config).media_lib.Save_User_MediaLibrary(pathString2);
        }

        private void Btn_usb_update_Click(object sender, EventArgs e)
        {
            Perform_USB_Update_From_File();
        }

        /// <summary>
        /// Returns true only when the device's USB firmware is older than the latest known version
        /// and the user picks "Update". A latest version of 0 disables the offer.
        /// </summary>
        private bool Request_USB_Update_Dialog()
        {
            if (Valralio_Config == null)
                return false;

            Valralio_Config_V2 config = (Valralio_Config_V2)Valralio_Config;

            if (config.DEV_latest_USB_fw_version == 0)  //cant update from here
                return false;

            ushort usb_sw = Find_USB_SW();
            // Versions hold the major number in the high byte and the minor number in the low
            // byte. A device above 0x100 (V1.0) and below the latest version qualifies. For
            // example, 0x0102 against 0x0105 produces "V1.2, The latest is V1.5".
            if (usb_sw > 0x100 && usb_sw < config.DEV_latest_USB_fw_version)
            {
                string update_msg = "Your Valralio Device firmware is V" + (usb_sw >> 8).ToString() + "." + (usb_sw & 0xff).ToString() + ", The latest is V" + (config.DEV_latest_USB_fw_version >> 8).ToString() + "." + (config.DEV_latest_USB_fw_version & 0xff).ToString();
                if (MBox.Multi_Option("Firmware Update Request", update_msg, MessageBoxIcon.Warning, new string[] { "Update", "Continue" }, null, 0) == 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            return false;
        }

        /// <summary>
        /// After two confirmations, runs updater.bat from the Valralio_Updater_V2 folder beside the
        /// application, passing the quoted firmware file name, while a wait form shows the
        /// updater's output. It returns true once an update was attempted, even when starting it
        /// threw. It returns false when no update was offered or the user cancelled.
        /// </summary>
        private bool Perform_USB_Update_From_File()
        {
            bool request = Request_USB_Update_Dialog();

            if (request)
            {
                // Option 0 is "Proceed". Any other choice, including the default, cancels.
                if (MBox.Multi_Option("Would you like to update the Firmware?", "This will overwrite your device", MessageBoxIcon.Warning, new string[] { "Proceed", "Cancel" }, null, 1) != 0)
                    return false;

                System.Diagnostics.Process run_process = new System.Diagnostics.Process();
                System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo();
                startInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;


                string workingDirectory = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Valralio_Updater_V2");

                startInfo.WorkingDirectory = workingDirectory;

                string cmdPath = System.IO.Path.Combine(workingDirectory, "updater.bat");
                startInfo.FileName = cmdPath;
                // Output is redirected, which requires UseShellExecute to be false, so the
                // updater's lines can be read as events.
                startInfo.RedirectStandardOutput = true;
                startInfo.UseShellExecute = false;
                startInfo.CreateNoWindow = true;

                try
                {
                    // The file name is wrapped in quotes so that a path with spaces reaches the
                    // batch file as one argument.
                    startInfo.Arguments = "\"" + ((Valralio_Config_V2)Valralio_Config).DEV_latest_USB_fw_filename + "\"";
                    run_process.StartInfo = startInfo;
                    Show_Wait_Form("Device Firmware Update", "");
                    string line = "";
                    // OutputDataReceived is raised as lines arrive, separate from the UI thread.
                    // Only the latest non-null line is kept, and the polling loop shows it.
                    run_process.OutputDataReceived += (s, e) => { if (e.Data != null) line = e.Data; };
                    run_process.Start();
                    run_process.BeginOutputReadLine();

                    int wait_time = 0;
                    // The loop polls every 100 ms and pumps the UI so the wait form can repaint.
                    // It stops after about 25 s even if the updater is still running. The updater's
                    // lines are read as they come, and the wait form shows the last one.
                    while (!run_process.HasExited)
                    {
                        System.Threading.Thread.Sleep(100);
                        System.Windows.Forms.Application.DoEvents();
                        wait_time += 100;
                        Show_Wait_Form("Device Firmware Update", line);
                        if (wait_time > 25000)
                        {
                            break;
                        }
                    }

                    // The wait form is hidden and the restart message shown whether the updater
                    // exited or the loop timed out.
                    Hide_Wait_Form();
                    MBox.InfoMessageAutoClose("", "Restart your tool to finish", 3000);
                    return true;
                }
                catch (Exception ex)
                {
                    MBox.ErrorMessage("Error opening file", ex.Message);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Finds the first "|"-separated submodule entry that starts with "USB-" and parses it as
        /// major.minor into one ushort, with major in the high byte. For example, "USB-2.3" gives
        /// 0x0203. Without a config or a USB entry, it returns 0xffff. int.Parse throws on a part
        /// that is not a number.
        /// </summary>
        private ushort Find_USB_SW()
        {
            if (Valralio_Config == null)
                return 0xffff;

            string[] submods = DEVICE_Comms.Get_DevId_Submodules_Info().Split(new char[] {'|'},StringSplitOptions.RemoveEmptyEntries);
            foreach (string submod in submods)
            {
                if (submod.Trim().StartsWith("USB-"))
                {
                    ushort usb_ver = 0;
                    string[] parts = submod.Replace("USB-","").Trim().Split(new char[] { '.' });
                    if (parts.Length > 0)
                    {
                        // The major number is shifted into the high byte, and a missing minor part
                        // leaves the low byte at 0.
                        usb_ver = (ushort)(int.Parse(parts[0]) << 8);
                    }
                    if (parts.Length > 1)
                    {
                        usb_ver |= (ushort)int.Parse(parts[1]);
                    }

                    return usb_ver;
                }
            }

            return 0xffff;
        }

        /// <summary>
        /// Builds num_txs transmit rows that all start enabled with the fifth frequency option, and
        /// configures list_can as a cell-edited grid bound to CAN.tool_tx_msgs. The Bus combo lists
        /// one entry from CAN_TX_Control_Item.buses for each configured CAN bus. That array
        /// therefore needs at least as many entries as CAN_Buses has.
        /// </summary>
        private void Initialise_RT_Can_Msgs_Tab(int num_txs)
        {
            int buses = 0;
            List<object> combotable = new List<object>();

            if (Valralio_Config != null)
            {
                buses = ((Valralio_Config_V2)Valralio_Config).CAN_Buses.Count;

                for (int b = 0; b < buses; b++)
                {
                    combotable.Add(CAN_TX_Control_Item.buses[b]);
                }
            }

            // Both lists are cleared first, so calling this again replaces the rows instead of
            // adding to them.
            CAN.tool_tx_msgs.Clear();
            test_items.Clear();
            for (int i = 0; i < num_txs; i++)
            {
                CAN_TX_Control_Item item = new CAN_TX_Control_Item();
                item.TX = true;

                item.FREQ = CAN_TX_Control_Item.FREQ_MSEC_OPTIONS[4];
                item.buses_available = buses;
                CAN.tool_tx_msgs.Add(item);
                // Each item is added to both lists, so a grid row index also selects the same item
                // in test_items.
                test_items.Add(item);
            }

            list_can.edit_mode = EditListControl.ITEM_EDIT_MODE.cell;
            list_can.can_change_edit_mode = false;
            list_can.allow_sorting = true;
            list_can.allow_grouping = false;
            list_can.allow_direct_type_filtering = false;
            list_can.use_caption_for_filter = false;
            list_can.edit_on_enter = false;
            list_can.allow_multi_select = true;
            list_can.edit_on_double_click = false;
            list_can.toggle_enable_with_rightclick = false;
            list_can.font_size_delta = 1;
            list_can.edit_cell_on_single_click = true;
            // All columns start hidden, and only those named in Add_Visible_Column are shown.
            list_can.start_with_all_columns_hidden = true;
            list_can.Add_Visible_Column("Enable");
            list_can.Add_ComboBox_Column("Enable", new List<object>(CAN_Message.display_mode_combos));
            list_can.Add_Visible_Column("Bus");
            list_can.Add_ComboBox_Column("Bus", combotable);
            list_can.Add_Visible_Column("ID (Hex)");
            list_can.Add_FontStyle_Column("ID (Hex)", FontStyle.Bold);
            list_can.Add_Visible_Column("DLC");
            list_can.Add_Visible_Column("B0 (Hex)");
            list_can.Add_Visible_Column("B1 (Hex)");
            list_can.Add_Visible_Column("B2 (Hex)");
            list_can.Add_Visible_Column("B3 (Hex)");
            list_can.Add_Visible_Column("B4 (Hex)");
            list_can.Add_Visible_Column("B5 (Hex)");
            list_can.Add_Visible_Column("B6 (Hex)");
            list_can.Add_Visible_Column("B7 (Hex)");
            list_can.Add_Visible_Column("Freq (msec)");
            Image send_image = IconHelper.Get_Icon_By_Name(imageCollection1, "send_icon.png");
            // The send button sits in the Freq column, and clicking it passes the row index and
            // column name to Transmit_CAN_Message_button.
            list_can.Add_Button_Column("Freq (msec)", new Action<int, string>(Transmit_CAN_Message_button), send_image);

            // The grid is bound to the same list that the transmit items were added to, so edits
            // in the grid change those items.
            list_can.Set_DataList(ref CAN.tool_tx_msgs);
            list_can.Best_Fit_Columns();

        }


        /// <summary>
        /// Sends the CAN message of the clicked row once, reporting success with a fading box and
        /// failure with an error dialog.
        /// </summary>
        private void Transmit_CAN_Message_button(int row, string column_name)
        {
            int result = 1;
            // result stays 1 for a row outside test_items, which leads to the error branch.
            if (row >= 0)
            {
                if (row < test_items.Count)
                {
                    result = DEVICE_Comms.Transmit_Can_Message(test_items[row].bus, test_items[row].dlc, test_items[row].id, test_items[row].bytes, true);
                }
            }

            if (result == 0)
            {
                // result is 0 only after a transmit, so row is a valid index into test_items here.
                AutoFadeBox afb = new AutoFadeBox("CAN Message sent ID=" + test_items[row].id.ToString("x") + "h", 2, 500, 300, this.Bounds);
                afb.Show();
            }
            else
            {
                MBox.ErrorMessage("Error sending CAN message", "Transmit Error");
            }
        }

        /// <summary>
        /// Resets the CAN0, CAN1 and debug button texts, which the tick extends with a rotating
        /// char_dots suffix while data flows.
        /// </summary>
        private void UpdateStreamButtonsChecked()
        {
            btn_can0.Text = "CAN0";
            btn_can1.Text = "CAN1";
            btn_rt_dbg.Text = "Realtime Debug";
        }

        private void Btn_run_stop_Click(object sender, EventArgs e)
        {
            // Stop_Realtime sets this button's Checked state, and the tick's timeout clicks this
            // button, so a timeout ends in Stop_Realtime as well.
            Stop_Realtime();
        }

        private void Realtime_Tab_Changed(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Starts the realtime debug stream when the button is checked, but only if the config is
        /// marked as synced with the device. Otherwise it warns and stops, because channel values
        /// are decoded with the local config. Unchecking the button does nothing here.
        /// </summary>
        private void Btn_debug_CheckedChanged(object sender, EventArgs e)
        {
            bool ticked = btn_rt_dbg.Checked;

            if (ticked == true)
            {
                UpdateStreamButtonsChecked();
                // The grid list is cleared before the debug grid is set up, so old rows do not mix
                // with new channels.
                realtime_grid_data.Clear();
                if (Valralio_Config != null)
                {
                    if (((Valralio_Config_V2)Valralio_Config).CONFIG_STATUS != Valralio_Config_V2.config_status.SYNCED_WITH_DEVICE)
                    {
                        MBox.WarningMessage("Device Config", "Valralio-Tools says that your config is not synced with your Valralio Device, the data may not be interpreted correctly until you perform a sync (recommended at complete power cycle)");
                        Stop_Realtime();
                        return;
                    }
                    Initialise_Realtime_Debug_Grid();
                    Logger.Log(Logger.TYPE.EVENT, "Realtime Debug Data Turned ON");
                    Start_Realtime(DEVICE_Comms.STREAM_MODE.REALTIME_DATA_USB);
                }
                else
                {
                    Stop_Realtime();
                }
            }
        }

        private void Btn_can0_CheckedChanged(object sender, EventArgs e)
        {
            bool ticked = btn_can0.Checked;

            if (ticked == true)
            {
                UpdateStreamButtonsChecked();
                Initialise_Realtime_Can_Grid();
                Logger.Log(Logger.TYPE.EVENT, "CAN Bus 0 Data Turned ON");
                // The button for bus 0 starts the CAN1_MSGS_USB stream mode.
                Start_Realtime(DEVICE_Comms.STREAM_MODE.CAN1_MSGS_USB);
            }
        }

        private void Btn_can1_CheckedChanged(object sender, EventArgs e)
        {
            bool ticked = btn_can1.Checked;

            if (ticked == true)
            {
                UpdateStreamButtonsChecked();
                Initialise_Realtime_Can_Grid();
                Logger.Log(Logger.TYPE.EVENT, "CAN Bus 1 Data Turned ON");
                // The button for bus 1 starts the CAN2_MSGS_USB stream mode.
                Start_Realtime(DEVICE_Comms.STREAM_MODE.CAN2_MSGS_USB);
            }
        }

        private void Btn_rs232_CheckedChanged(object sender, EventArgs e)
        {
            bool ticked = btn_rs232.Checked;

            if (ticked == true)
            {
                UpdateStreamButtonsChecked();
                realtime_grid_data.Clear();
                Logger.Log(Logger.TYPE.EVENT, "RS232 Data Turned ON");
                Start_Realtime(DEVICE_Comms.STREAM_MODE.RS232_MSGS_USB);
            }
        }

        private void Btn_lin_CheckedChanged(object sender, EventArgs e)
        {
            bool ticked = btn_lin.Checked;

            if (ticked == true)
            {
                UpdateStreamButtonsChecked();
                realtime_grid_data.Clear();
                Logger.Log(Logger.TYPE.EVENT, "LIN Data Turned ON");
                Start_Realtime(DEVICE_Comms.STREAM_MODE.LIN_MSGS_USB);
            }
        }
        private void Btn_gps_CheckedChanged(object sender, EventArgs e)
        {
            bool ticked = btn_gps.Checked;

            if (ticked == true)
            {
                UpdateStreamButtonsChecked();
                realtime_grid_data.Clear();
                Logger.Log(Logger.TYPE.EVENT, "GPS Data Turned ON");
                Start_Realtime(DEVICE_Comms.STREAM_MODE.GPS_DATA_USB);
            }
        }

        private void Btn_debug_data_CheckedChanged(object sender, EventArgs e)
        {
            bool ticked = btn_debug_data.Checked;

            if (ticked == true)
            {
                UpdateStreamButtonsChecked();
                realtime_grid_data.Clear();
                Logger.Log(Logger.TYPE.EVENT, "Debug Data Turned ON");
                Start_Realtime(DEVICE_Comms.STREAM_MODE.DEBUG_DATA_USB);
            }
        }

        /// <summary>
        /// Stops the timer and any device stream, applies the comms options, finds the device and
        /// sets the requested stream mode. Only when both calls return 0 does the tick timer start.
        /// On failure, the run/stop button is checked and false is returned.
        /// </summary>
        private bool Start_Realtime(DEVICE_Comms.STREAM_MODE type_mode)
        {
            bool ok = false;
            realtime_timer.Stop();
            // The tick is detached before the device mode changes, so no tick reads data while the
            // stream is being switched.
            realtime_timer.Tick -= SDM_Realtime_tick;

            byte org_comms_mode = Get_Comm_Options();
            DEVICE_Comms.Set_Comms_Mode(org_comms_mode);
            // The device is told to stop before Find_Device, so a stream left running does not
            // interfere with finding the device.
            DEVICE_Comms.Set_Stream_Mode(DEVICE_Comms.STREAM_MODE.STOP);
            if (DEVICE_Comms.Find_Device(new DEVICE_Comms.ProgressMade(UpdateProgressBar)) == 0)
            {
                if (DEVICE_Comms.Set_Stream_Mode(type_mode) == 0)
                {
                    Initialise_Realtime_Tick();
                    ok = true;
                }
            }

            if (ok == false)
            {
                btn_run_stop.Checked = true;
            }
            return ok;
        }

        /// <summary>
        /// The handler is detached and the timer stopped before the device is told to stop, so no
        /// tick runs against a stopping stream.
        /// </summary>
        private void Stop_Realtime()
        {
            Logger.Log(Logger.TYPE.EVENT, "Realtime Data Streaming stopped.");
            realtime_timer.Tick -= SDM_Realtime_tick;
            realtime_timer.Stop();
            btn_run_stop.Checked = true;
            UpdateStreamButtonsChecked();
            DEVICE_Comms.Set_Stream_Mode(DEVICE_Comms.STREAM_MODE.STOP);
        }

        /// <summary>
        /// realtime_time is reset so the timeout counts from the start of this stream.
        /// </summary>
        private void Initialise_Realtime_Tick()
        {
            realtime_time = 0;
            realtime_timer.Interval = 10;
            realtime_timer.Stop();

            // Removing the handler before adding it keeps exactly one subscription, even when this
            // runs again without a stop.
            realtime_timer.Tick -= SDM_Realtime_tick;
            realtime_timer.Tick += SDM_Realtime_tick;
            realtime_timer.Start();
        }

        /// <summary>
        /// Each tick drains everything the device has buffered for the checked stream and refreshes
        /// the grid once. realtime_time adds one interval for each tick with no data and returns to
        /// 0 whenever data arrives. For example, if rt_timeout were 1000, the stream would stop
        /// after 101 empty ticks (1010 &gt; 1000). This counts intervals, not measured time.
        /// </summary>
        private void SDM_Realtime_tick(object sender, EventArgs e)
        {
            if (Valralio_Config == null)
                return;

            bool update_grid = false;

            if (btn_rt_dbg.Checked == true)
            {
                int packets_acquired = 0;
                int data_packet_number = 0;
                int bytes_acquired;
                // Packets are read until the buffer call returns null. Each one is stored with its
                // packet number before the channels are read back into the grid list.
                byte[] data_pkt = DEVICE_Comms.Realtime_Get_Data_Buffer(out data_packet_number, out bytes_acquired);

                while (data_pkt != null)
                {
                    packets_acquired++;

                    ((Valralio_Config_V2)Valralio_Config).Set_LogBuffer_Data(data_packet_number, data_pkt);
                    ((Valralio_Config_V2)Valralio_Config).Get_Realtime_Channels(realtime_grid_data);

                    // The grid is bound to realtime_grid_data only on the first packet, and later
                    // packets update the same list in place.
                    if (grid_inited == false)
                    {
                        list_realtime.Set_DataList(ref realtime_grid_data);
                        grid_inited = true;
                    }

                    realtime_time = 0;
                    update_grid = true;

                    // This cycles 0 to 3, so char_dots must have at least 4 entries.
                    char_dots_index = (char_dots_index + 1) & 3;


                    btn_rt_dbg.Text = "Debug Data " + char_dots[char_dots_index];

                    data_pkt = DEVICE_Comms.Realtime_Get_Data_Buffer(out data_packet_number, out bytes_acquired);
                }
                // Only a tick that got no packets at all advances the timeout.
                if (packets_acquired == 0)
                {
                    realtime_time += realtime_timer.Interval;
                }
            }
            else if (btn_can0.Checked == true)
            {
                // Message lists are fetched until a null or empty one arrives, and each message
                // updates its row in the grid list. The empty fetch that ends the loop also adds
                // one interval to realtime_time, but the counter was reset to 0 earlier in the
                // tick if any messages arrived.
                bool cont = true;
                while (cont)
                {
                    List<CAN_Message> can_msgs = DEVICE_Comms.Realtime_Get_Can_Messages();
                    if (can_msgs != null && can_msgs.Count > 0)
                    {
                        foreach (CAN_Message msg in can_msgs)
                        {
                            Update_Table(realtime_grid_data, msg);
                        }
                        realtime_time = 0;
                        update_grid = true;
                        char_dots_index = (char_dots_index + 1) & 3;
                        btn_can0.Text = "CAN0 " + char_dots[char_dots_index];
                    }
                    else
                    {
                        realtime_time += realtime_timer.Interval;
                        cont = false;
                        break;
                    }
                }
            }
            else if (btn_can1.Checked == true)
            {
                bool cont = true;
                while (cont)
                {
                    List<CAN_Message> can_msgs = DEVICE_Comms.Realtime_Get_Can_Messages();
                    if (can_msgs != null && can_msgs.Count > 0)
                    {
                        foreach (CAN_Message msg in can_msgs)
                        {
                            Update_Table(realtime_grid_data, msg);
                        }
                        realtime_time = 0;
                        update_grid = true;
                        char_dots_index = (char_dots_index + 1) & 3;
                        btn_can1.Text = "CAN1 " + char_dots[char_dots_index];
                    }
                    else
                    {
                        realtime_time += realtime_timer.Interval;
                        cont = false;
                        break;
                    }
                }
            }
            else if ((btn_rs232.Checked == false) && (btn_lin.Checked == false) && (btn_debug_data.Checked == false) && (btn_gps.Checked == true))
            {
                GPS_ublox gps = DEVICE_Comms.Realtime_Get_GpsUblox();
                if (gps != null)
                {
                    realtime_time = 0;
                    update_grid = true;
                }
                else
                {
                    realtime_time += realtime_timer.Interval;
                }
            }
            if (realtime_time > rt_timeout)
            {
                // PerformClick raises the run/stop Click, so Btn_run_stop_Click calls
                // Stop_Realtime.
                btn_run_stop.PerformClick();
            }

            if (update_grid)
            {
                // The grid is refreshed once per tick after all data is drained, not once per
                // packet.
                list_realtime.Refresh_Data();
            }
        }
    }
}
