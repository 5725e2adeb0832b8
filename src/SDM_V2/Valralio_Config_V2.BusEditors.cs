/*
 * Opens modal editors for a configuration's bus and input lists: the function overview, CAN device
 * lists, CAN TX and RX lists, RS232 RX and hardware, high-speed and normal analog inputs, and the
 * trigger setup. Most editors put the items into an EditListControl hosted in a ValralioXtraForm,
 * show it modally, and call Compile_Configuration once it closes. The CAN device and TX editors
 * share the templist field with their add, remove, edit and export callbacks: the Show method
 * refills templist from the bus, the callbacks change templist while the dialog is open, and the
 * Show method copies templist back into the bus afterwards. Only one of these list dialogs may be
 * open at a time, because they all use the same templist.
 */
using Valralio.Shared;
using Valralio.SDM_V2.DataTypes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using DevExpress.Utils;
using System.Windows.Forms;

namespace Valralio.SDM_V2 {
    public partial class Valralio_Config_V2 {

        /// <summary>
        /// Lists every channel function except entry 0 as a FunctionOverview row, with the
        /// undefined channel reference as its channel index. The rows are rebuilt on each call, and
        /// the configuration is recompiled after the dialog closes.
        /// </summary>
        public void Show_Functions_Overview() {
            List<object> functions = new List<object>();
            // The loop starts at 1, so the function at index 0 never appears in this view.
            for (ushort i = 1; i < DataChannel.Channel_Functions.Count(); i++) {
                FunctionOverview temp_func = new FunctionOverview(this,
                    DataChannel.Channel_Functions[i].Get_Label(),
                    DataChannel.Channel_Functions[i].Get_Description(),
                    Valralio_Config_V2.DEV_undefined_chan_ref_idx,
                    DataChannel.Channel_Functions[i].Get_Index(),
                    DataChannel.Channel_Functions[i].Allow_Assing_to_Flag());
                functions.Add(temp_func);
            }
            // Shows no dialog and skips the recompile when there is no function past index 0.
            if (functions.Count > 0) {
                ValralioXtraForm form = new ValralioXtraForm();
                form.Text = "View/Edit-Functions";
                EditListControl edit = new EditListControl(ref functions, form);
                edit.edit_mode = EditListControl.ITEM_EDIT_MODE.row;
                edit.can_change_edit_mode = false;
                edit.allow_sorting = true;
                edit.allow_grouping = false;
                edit.allow_direct_type_filtering = true;
                edit.filter_column_header = "Name";
                edit.edit_on_enter = true;
                edit.edit_on_double_click = true;
                edit.toggle_enable_with_rightclick = true;
                edit.font_size_delta = 1;
                // Starting with all columns hidden means only the three columns added below are
                // shown.
                edit.start_with_all_columns_hidden = true;
                edit.Add_Visible_Column("Name");
                edit.Add_Visible_Column("Source");
                edit.Add_Visible_Column("Utility");
                
                
                edit.Add_Colored_Column("Name", Color.FromArgb(32, Color.Yellow));
                edit.Add_FontStyle_Column("Name", FontStyle.Bold);


                form.Controls.Add(edit);
                form.ShowDialog();
                Compile_Configuration();
            }
        }

        /// <summary>
        /// Edits the device-name list of one CAN bus (canprotocolidx is zero-based; the title shows
        /// it one-based, so index 0 appears as CAN1). templist is replaced with a copy of the bus's
        /// names, and the add, remove and edit callbacks below work on that copy. When the dialog
        /// closes, the bus list is rebuilt from templist.
        /// </summary>
        public void Show_Can_Devices(int canprotocolidx) {
            ValralioXtraForm form = new ValralioXtraForm();

            // The old list is cleared before the field points to a new one, so anything still
            // holding the previous templist sees it empty.
            templist.Clear();
            templist = new BindingList<object>();
            form.Text = "CAN" + (canprotocolidx + 1).ToString() + " Device-List";


            for (int i = 0; i < ((Valralio.SDM_V2.DataTypes.CAN_Protocol)CAN_Buses[canprotocolidx]).can_devices.Count; i++) {
                templist.Add(((Valralio.SDM_V2.DataTypes.CAN_Protocol)CAN_Buses[canprotocolidx]).can_devices[i]);
            }


            EditListControl edit = new EditListControl(ref templist, form);
            form.ShowIcon = true;
            form.Icon = Get_Icon_From_Image("greencircled_16x16.png");

            edit.edit_mode = EditListControl.ITEM_EDIT_MODE.row;
            edit.can_change_edit_mode = false;
            edit.allow_sorting = true;
            edit.allow_grouping = false;
            edit.allow_direct_type_filtering = false;
            edit.edit_on_enter = true;
            edit.edit_on_double_click = true;
            edit.toggle_enable_with_rightclick = false;
            edit.font_size_delta = 1;
            edit.start_with_all_columns_hidden = true;
            // The device rows are plain strings, so the single visible column is added with an
            // empty name and headers are turned off.
            edit.Add_Visible_Column("");

            edit.start_with_all_columns_hidden = false;
            edit.show_column_headers = false;

            // The bus index is handed to the control so the add and remove callbacks can tell
            // which bus they act on.
            edit.add_remove_list_index = canprotocolidx;
            edit.allow_add_remove_items = true;
            edit.require_verification_for_item_delete = false;
            edit.Set_Add_Button_Action(new Action<int,int>(add_new_can_device), "Add new RX device");
            edit.Set_Remove_Button_Action(new Action<int, int>(remove_can_device), "Remove device");
            edit.Set_Edit_Action(new Action<int, int>(edit_can_device));


            form.Controls.Add(edit);
            form.ShowDialog();
            /// update lists from edit control
            ((CAN_Protocol)CAN_Buses[canprotocolidx]).can_devices.Clear();
            // Every name has leading and trailing spaces and underscores trimmed on the way back,
            // whichever callback produced it.
            for (int i = 0; i < templist.Count; i++) {
                ((CAN_Protocol)CAN_Buses[canprotocolidx]).can_devices.Add(((string)templist[i]).Trim(new char[] { ' ', '_' }));
            }
        }


        /// <summary>
        /// Adds one device name to the list being edited in Show_Can_Devices, using caller_ref as
        /// the bus index. The limit covers all buses together: the device counts of every CAN bus
        /// are summed, and a name may be added only while that sum is below
        /// DEV_max_can_devices_list. For example, with a limit of 8 and devices split 5 and 2
        /// across two buses, the sum is 7 and one more add is allowed.
        /// </summary>
        private void add_new_can_device(int caller_ref, int add_remove_list_index) {
            int count_selected = 0;
            for (int x = 0; x < CAN_Buses.Count; x++) {
                // The count is read from the stored bus lists, which stay in step with templist
                // because every add and remove writes templist back straight away.
                count_selected = count_selected + ((Valralio.SDM_V2.DataTypes.CAN_Protocol)CAN_Buses[x]).can_devices.Count;
            }
            if (count_selected < DEV_max_can_devices_list) {
                EditString edit_string = new EditString();
                // The mask allows at most 16 letters after the fixed prefix. Shorter names are
                // accepted, and an empty one is refused.
                edit_string.Set_Mask("CAN Device \"LLLLLLLLLLLLLLLL\"");
                edit_string.Set_String("");
                edit_string.position_center_screen = true;
                edit_string.allow_empty_string = false;
                edit_string.allow_shorter_than_mask = true;
                edit_string.Set_Title("Add RX Device");
                edit_string.ShowDialog();
                // Only whitespace is trimmed here; underscores are trimmed later, when
                // Show_Can_Devices copies the list back.
                templist.Add(edit_string.result_string.Trim());
                /// update the device list from the table
                ((Valralio.SDM_V2.DataTypes.CAN_Protocol)CAN_Buses[caller_ref]).can_devices.Clear();
                for (int z = 0; z < templist.Count; z++) {
                    ((Valralio.SDM_V2.DataTypes.CAN_Protocol)CAN_Buses[caller_ref]).can_devices.Add((string)templist[z]);
                }
                ((Valralio.SDM_V2.DataTypes.CAN_Protocol)CAN_Buses[caller_ref]).can_devices_CHANGED = true;
            } else {
                // Over the limit, only a warning is shown and neither list changes.
                MBox.WarningMessage("", "The DEVICE LIST can only conatin " + DEV_max_can_devices_list.ToString() + " entries !");
            }

        }

        /// <summary>
        /// Removes the device at the zero-based add_remove_list_index from templist and the bus on
        /// caller_ref. It then keeps the RX channels consistent with the shorter list.
        /// can_device_source holds a one-based device number, and 0 means no device.
        /// </summary>
        private void remove_can_device(int caller_ref, int add_remove_list_index) {
            // check for channel usage - warn !
            if (add_remove_list_index >= 0) {
                // An index outside templist does nothing, with no message.
                if (add_remove_list_index < templist.Count) {
                    string stringChannel = "";
                    for (int z = 0; z < ((Valralio.SDM_V2.DataTypes.CAN_Protocol)CAN_Buses[caller_ref]).rx_list.Count; z++) {
                        Valralio.SDM_V2.DataTypes.CAN_DataChannel temp_chan = ((Valralio.SDM_V2.DataTypes.CAN_Protocol)CAN_Buses[caller_ref]).rx_list[z];
                        // A channel refers to this device when its source equals the list index
                        // plus one. For example, list index 1 matches source 2.
                        if (temp_chan.can_device_source == add_remove_list_index + 1) {
                            stringChannel = stringChannel + "\n " + temp_chan.Source + " = " + temp_chan.Label;
                        }
                    }
                    bool result = false;
                    if (stringChannel.Length > 0) {
                        // If any channel still refers to the device, the user must confirm before
                        // removing it; otherwise removal goes ahead without asking.
                        if (Valralio.Shared.MBox.WarningQuestion("Really Delete ?", "This DEVICE is still used to Decode the following Channels...\n" + stringChannel + "\n Ready to loose mapping ?") == System.Windows.Forms.DialogResult.Yes) {
                            result = true;
                        }
                    } else result = true;

                    if (result) {
                        // templist is changed first, and the bus list is then rebuilt from it, so
                        // the two hold the same names.
                        templist.RemoveAt(add_remove_list_index);
                        /// update the device list
                        ((Valralio.SDM_V2.DataTypes.CAN_Protocol)CAN_Buses[caller_ref]).can_devices.Clear();
                        for (int zu = 0; zu < templist.Count; zu++) {
                            ((Valralio.SDM_V2.DataTypes.CAN_Protocol)CAN_Buses[caller_ref]).can_devices.Add((string)templist[zu]);
                        }
                        ((Valralio.SDM_V2.DataTypes.CAN_Protocol)CAN_Buses[caller_ref]).can_devices_CHANGED = true;
                        /// update channel settings to avoid invalid mappings
                        /// 1 - unmap channels that used the removed device
                        /// 2 - decrease rx_list can_device_source for all higher indices as well
                        for (int z = 0; z < ((Valralio.SDM_V2.DataTypes.CAN_Protocol)CAN_Buses[caller_ref]).rx_list.Count; z++) {
                            // Example: removing list index 1 (device 2). Channels with source 2
                            // become 0, sources 3 and up drop by one, and source 1 stays. A
                            // channel just set to 0 fails the second test, so it is not
                            // decremented again.
                            Valralio.SDM_V2.DataTypes.CAN_DataChannel temp_chan = ((Valralio.SDM_V2.DataTypes.CAN_Protocol)CAN_Buses[caller_ref]).rx_list[z];
                            if (temp_chan.can_device_source == add_remove_list_index + 1) {
                                temp_chan.can_device_source = 0;
                            }
                            if (temp_chan.can_device_source >= add_remove_list_index + 2) {
                                temp_chan.can_device_source--;
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Renames the device at edit_list_index in templist. Unlike add, spaces are allowed and
        /// both spaces and underscores are trimmed at once. Only templist and the changed flag are
        /// updated here; the bus's name list is rebuilt from templist when the Show_Can_Devices
        /// dialog closes.
        /// </summary>
        private void edit_can_device(int caller_ref, int edit_list_index) {
            EditString edit_string = new EditString();
            edit_string.Set_Mask("CAN Device \"LLLLLLLLLLLLLLLL\"");
            // The empty preset is overwritten a few lines below by the current name, which the
            // dialog opens with.
            edit_string.Set_String("");
            edit_string.position_center_screen = true;
            edit_string.allow_empty_string = false;
            edit_string.allow_shorter_than_mask = true;
            edit_string.allow_space_char = true;
            edit_string.Set_Title("Edit CAN RX Devices");
            edit_string.Set_String((string)templist[edit_list_index]);
            edit_string.ShowDialog();
            templist[edit_list_index] = edit_string.result_string.Trim(new char[] { ' ', '_' });
            ((Valralio.SDM_V2.DataTypes.CAN_Protocol)CAN_Buses[caller_ref]).can_devices_CHANGED = true;
        }

        /// <summary>
        /// Opens the RX setup form on one RS232 bus. An out-of-range index does nothing.
        /// </summary>
        public void Show_RS232_RX(int idx) {
            if (idx >= 0) {
                if (idx < RS232_Buses.Count) {
                    // Same dialog as the CAN receive list, on this RS232 bus's protocol.
                    Valralio.SDM_V2.DataTypes.CAN_RS232_RX_Setup_FORM temp_form = new Valralio.SDM_V2.DataTypes.CAN_RS232_RX_Setup_FORM((Valralio.SDM_V2.DataTypes.RS232_Protocol)this.RS232_Buses[idx]);
                    temp_form.StartPosition = FormStartPosition.CenterParent;
                    temp_form.ShowDialog();
                    // The bus entry is replaced by the form's protocol object, so whatever the
                    // form holds when it closes becomes the configuration.
                    this.RS232_Buses[idx] = temp_form.myrs232protocol;
                    Compile_Configuration();
                }
            }
        }
        /// <summary>
        /// Opens the hardware editor of one RS232 bus in place, then recompiles. An index out of
        /// range is ignored.
        /// </summary>
        public void Show_RS232_HW(int idx) {
            if (idx >= 0) {
                if (idx < RS232_Buses.Count) {
                    ((Valralio.SDM_V2.DataTypes.RS232_Protocol)RS232_Buses[idx]).hardware.Edit();
                    Compile_Configuration();
                }
            }
        }

        /// <summary>
        /// Remove callback of the CAN TX dialog. It changes only templist; the bus's tx_list is
        /// rebuilt when Show_CAN_TX's dialog closes. listidx is not used.
        /// </summary>
        public void Remove_Can_Tx_Message(int listidx, int index) {
            if (index >= 0) {
                if (index < templist.Count) {
                    templist.RemoveAt(index);
                }
            }
        }

        /// <summary>
        /// Add callback of the CAN TX dialog. The limit applies to the TX messages of all CAN buses
        /// together. For the bus being edited, templist.Count is counted instead of its stored
        /// tx_list, because the stored list is not updated until the dialog closes.
        /// </summary>
        public void Add_Can_Tx_Message(int listidx, int index) {
            int count_selected = 0;
            for (int x = 0; x < CAN_Buses.Count; x++) {
                if (x == listidx) {
                    count_selected = count_selected + templist.Count;
                } else {
                    count_selected = count_selected + ((Valralio.SDM_V2.DataTypes.CAN_Protocol)CAN_Buses[x]).tx_list.Count;
                }
            }
            // Example: with a limit of 10, a total of 9 lets one more message be added, and a
            // total of 10 shows the warning.
            if (count_selected < DEV_max_can_tx_msgs) {
                SelectFromList sfl = new SelectFromList();
                sfl.Set_Title("Add CAN TX Message");
                sfl.Add("Normal CAN TX Message");
                sfl.Add("Loopback ALL RX Channels");
                sfl.Add("Relay ALL RX channels");
                sfl.initial_selected_index = 0;
                sfl.return_initial_index_on_escape = false;
                sfl.filtering_enabled = true;
                sfl.position_center_screen = true;
                sfl.fontsizedelta = 2;
                sfl.ShowDialog();
                CAN_TX_Message temptxmsg;
                // Choice 0 builds a plain message, 1 passes true as the second constructor
                // argument and 2 passes true as the third, matching the "Loopback" and "Relay"
                // entries. Each message is given the bus index and edited before it is added. Any
                // other result index adds nothing.
                switch (sfl.result_index) {
                    case 0: temptxmsg = new CAN_TX_Message(this); temptxmsg.port_index = (byte)listidx; temptxmsg.Edit(); templist.Add(temptxmsg); return;
                    case 1: temptxmsg = new CAN_TX_Message(this, true); temptxmsg.port_index = (byte)listidx; temptxmsg.Edit(); templist.Add(temptxmsg); return;
                    case 2: temptxmsg = new CAN_TX_Message(this, false, true); temptxmsg.port_index = (byte)listidx; temptxmsg.Edit(); templist.Add(temptxmsg); return;
                    default: break;
                }
            } else {
                MBox.WarningMessage("", "The aggregated TX message list can hold a maximum of " + DEV_max_can_tx_msgs.ToString() + " entries !");
            }
        }

        /// <summary>
        /// Custom-button callback of the CAN TX dialog; its arguments are not used. It exports the
        /// current templist, so messages added or changed in the open dialog are included even
        /// though they are not yet stored on the bus.
        /// </summary>
        public void Export_TX_DBC(object caller, string s1, string s2,int i1, int i2) {
            string export_string = Valralio.SDM_V2.DataTypes.CAN_Protocol.Export_to_DBC(templist);
            // A null or empty export skips the save dialog entirely.
            if (export_string != null) {
                if (export_string.Length > 0) {
                    SaveFileDialog savefiledialog1 = new SaveFileDialog();
                    savefiledialog1.DefaultExt = "*.dbc";

                    savefiledialog1.Filter = "Text Files (*.dbc)|*.dbc";

                    //Ask the selected file to save the text to; if the file doesn't exist then create a new one.
                    if (savefiledialog1.ShowDialog() == DialogResult.OK) {
                        // Write errors are not handled here and propagate to the caller of this
                        // callback.
                        try {
                            System.IO.File.WriteAllText(savefiledialog1.FileName, export_string);
                        } catch (Exception) {
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Edits the TX message list of one CAN bus. Messages are copied into a fresh templist,
        /// edited through the callbacks above, then written back, sorted and recompiled. An index
        /// out of range does nothing.
        /// </summary>
        public void Show_CAN_TX(int port_idx) {

            if (port_idx >= 0) {
                if (port_idx < CAN_Buses.Count) {
                    ValralioXtraForm form = new ValralioXtraForm();
                    form.Text = "CAN" + (port_idx + 1).ToString() + " TX-List";
                    templist.Clear();
                    templist = new System.ComponentModel.BindingList<object>();


                    for (int i = 0; i < ((Valralio.SDM_V2.DataTypes.CAN_Protocol)CAN_Buses[port_idx]).tx_list.Count; i++) {
                        Valralio.SDM_V2.DataTypes.CAN_TX_Message temp_txmsg = ((Valralio.SDM_V2.DataTypes.CAN_Protocol)CAN_Buses[port_idx]).tx_list[i];
                        templist.Add(temp_txmsg);
                    }


                    // The rows are the message objects themselves, so editing a row changes the
                    // stored message, while adds and removes only touch templist until the dialog
                    // closes.
                    EditListControl edit = new EditListControl(ref templist, form);
                    form.ShowIcon = true;
                    form.Icon = Get_Icon_From_Image("transmit_16x16.png");

                    edit.edit_mode = EditListControl.ITEM_EDIT_MODE.row;
                    edit.can_change_edit_mode = false;
                    edit.allow_sorting = true;
                    edit.allow_grouping = false;
                    edit.allow_direct_type_filtering = false;
                    edit.edit_on_enter = true;
                    edit.edit_on_double_click = true;
                    edit.toggle_enable_with_rightclick = false;
                    edit.font_size_delta = 1;
                    edit.start_with_all_columns_hidden = true;
                    edit.Add_Visible_Column("Message-Name");
                    edit.Add_Visible_Column("CAN Identifier");
                    edit.Add_Visible_Column("DLC [byte]");

                    edit.Add_Visible_Column("DefaultOff");

                    edit.Add_Image_Column("DefaultOff");

                    edit.Add_Custom_Caption("Data");

                    // The message name cell is tinted red when the message's IsPeriodic is true.
                    edit.Add_Colored_Cell("Message-Name", "IsPeriodic", true, Color.FromArgb(32, Color.Red), Color.Empty);

                    edit.allow_add_remove_items = true;
                    // The add callback receives this bus index as listidx, which it uses for the
                    // TX count and for the new message's port_index.
                    edit.add_remove_list_index = port_idx;
                    edit.Set_Add_Button_Action(new Action<int, int>(this.Add_Can_Tx_Message), "Add New TX Message");
                    edit.Set_Remove_Button_Action(new Action<int, int>(this.Remove_Can_Tx_Message), "Remove Selected TX Message");
                    edit.Add_Custom_Button("Export DBC", "Export the TM_BmsControlDataTypes to a DBC File", IconHelper.Get_Icon_By_Name(shared_images, "csv_export_12x16"), EditListControl.CUSTOM_BUTTON_POS.before_empty, Keys.E, this.Export_TX_DBC);


                    edit.allow_copy_paste = true;
                    form.Controls.Add(edit);
                    form.ShowDialog();

                    ((Valralio.SDM_V2.DataTypes.CAN_Protocol)CAN_Buses[port_idx]).tx_list.Clear();
                    // The cast assumes every templist entry is a CAN_TX_Message, which is what the
                    // add callback inserts.
                    for (int i = 0; i < templist.Count; i++) {
                        ((Valralio.SDM_V2.DataTypes.CAN_Protocol)CAN_Buses[port_idx]).tx_list.Add((Valralio.SDM_V2.DataTypes.CAN_TX_Message)templist[i]);
                    }


                    /// sort the list to be synced ...

                    ((Valralio.SDM_V2.DataTypes.CAN_Protocol)CAN_Buses[port_idx]).tx_list = ((Valralio.SDM_V2.DataTypes.CAN_Protocol)CAN_Buses[port_idx]).tx_list.OrderBy(s => s.tx_period_ms).ToList();
                    ((Valralio.SDM_V2.DataTypes.CAN_Protocol)CAN_Buses[port_idx]).tx_list = ((Valralio.SDM_V2.DataTypes.CAN_Protocol)CAN_Buses[port_idx]).tx_list.OrderBy(s => s.can_id).ToList();


                    // The two sorts run in this order on purpose. OrderBy is a stable sort, so
                    // after the second one messages are ordered by can_id, and messages with the
                    // same can_id stay ordered by tx_period_ms.
                    Compile_Configuration();
                }
            }
        }

        /// <summary>
        /// Opens the RX setup form for one CAN bus. The form is 1000 by 700 unless a parent
        /// application form is set, in which case it is 50 pixels smaller than that form in both
        /// directions. After it closes, the bus entry is replaced by the form's protocol object and
        /// the configuration is recompiled.
        /// </summary>
        public void Show_CAN_RX(int idx) {

            if (idx >= 0) {
                if (idx < CAN_Buses.Count) {
                    Valralio.SDM_V2.DataTypes.CAN_RS232_RX_Setup_FORM temp_form = new Valralio.SDM_V2.DataTypes.CAN_RS232_RX_Setup_FORM((Valralio.SDM_V2.DataTypes.CAN_Protocol)this.CAN_Buses[idx]);
                    temp_form.StartPosition = FormStartPosition.CenterParent;
                    temp_form.Width = 1000;
                    temp_form.Height = 700;
                    if(Valralio_Config_V2.parent_application_form != null) {
                        temp_form.Width = Valralio_Config_V2.parent_application_form.Width - 50;
                        temp_form.Height = Valralio_Config_V2.parent_application_form.Height - 50;
                    }
                    temp_form.ShowIcon = true;
                    temp_form.Icon = Get_Icon_From_Image("receive_16x16.png");
                    temp_form.ShowDialog();
                    this.CAN_Buses[idx] = temp_form.mycanprotocol;
                    Compile_Configuration();
                }
            }

        }

        public void Show_CAN_HW(int idx) {
            if (idx >= 0) {
                if (idx < CAN_Buses.Count) {
                    ((Valralio.SDM_V2.DataTypes.CAN_Protocol)CAN_Buses[idx]).hardware.Edit();
                    Compile_Configuration();
                }
            }
        }

        /// <summary>
        /// Before showing the high-speed analog inputs, sets each input's mV per bit to a fixed
        /// value and picks its ADC bit multiplier from the HS_VRef_config setting. Setting 0 gives
        /// 4, 1 gives 2 and 2 gives 1. Any other result, including -1 when the search leaves it
        /// unchanged, gives 4. Nothing is shown when there are no inputs.
        /// </summary>
        public void Show_HS_Analog() {
            if (HS_AN_Inputs.Count > 0) {
                int selected_setting = -1;
                Search_For_Setting(this, "HS_VRef_config", out selected_setting);
                for (int i = 0; i < HS_AN_Inputs.Count; i++) {
                    ((Valralio.SDM_V2.DataTypes.HS_ANALOG_Input)HS_AN_Inputs[i]).mV_per_bit = 0.07629394531m;
                    switch (selected_setting) {
                        case 0:
                            ((Valralio.SDM_V2.DataTypes.HS_ANALOG_Input)HS_AN_Inputs[i]).adc_bit_multiplier = 4;
                            // continue skips the default assignment after the switch, which is
                            // reached only when no case matched.
                            continue;
                        case 1:
                            ((Valralio.SDM_V2.DataTypes.HS_ANALOG_Input)HS_AN_Inputs[i]).adc_bit_multiplier = 2;
                            continue;
                        case 2:
                            ((Valralio.SDM_V2.DataTypes.HS_ANALOG_Input)HS_AN_Inputs[i]).adc_bit_multiplier = 1;
                            continue;
                        default: break;
                    }
                    ((Valralio.SDM_V2.DataTypes.HS_ANALOG_Input)HS_AN_Inputs[i]).adc_bit_multiplier = 4;
                }

                ValralioXtraForm form = new ValralioXtraForm();
                form.Text = "View/Edit-High-Speed Analog INPUTs";
                // HS_AN_Inputs is passed by ref, so the control edits the live input list
                // directly.
                EditListControl edit = new EditListControl(ref HS_AN_Inputs, form);
                edit.edit_mode = EditListControl.ITEM_EDIT_MODE.row;
                edit.can_change_edit_mode = false;
                edit.allow_sorting = true;
                edit.allow_grouping = false;
                edit.edit_on_enter = true;
                edit.edit_on_double_click = true;
                edit.toggle_enable_with_rightclick = true;
                edit.font_size_delta = 1;
                edit.start_with_all_columns_hidden = true;
                edit.Add_Visible_Column("Max [mV]");
                edit.Add_Visible_Column("Channel Name");
                edit.Add_Visible_Column("Index");
                edit.Add_Visible_Column("ADC_Bits");
                edit.Add_Visible_Column("Slave_Index");
                edit.Add_Visible_Column("mV per ADC Bit");
                edit.Add_Visible_Column("offset [mV]");
                edit.Add_Colored_Column("Channel Name", Color.FromArgb(32, Color.Yellow));
                edit.Add_FontStyle_Column("Channel Name", FontStyle.Bold);
                form.Controls.Add(edit);
                form.ShowDialog();
                Compile_Configuration();
            }
        }

        /// <summary>
        /// Sets the trigger offset resolution to 0.5 only when the system_operation setting is 3.
        /// Otherwise the resolution is left as it was, including any earlier 0.5. It then opens the
        /// trigger form on trigger_setup by ref. No recompile follows this dialog.
        /// </summary>
        public void Show_TRIGGER_Setup() {
            /// dialog to configure function source and record behavior

            int selected_setting = -1;
            Search_For_Setting(this, "system_operation", out selected_setting);
            if (selected_setting == 3) {
                trigger_setup.trigger_offset_resolution = (decimal)0.5;
            }


            
            TRIGGER_Setup_FORM tf = new TRIGGER_Setup_FORM(ref trigger_setup);
            tf.ShowDialog();
        }

        /// <summary>
        /// Edits the analog input list in place. It does nothing when the list is empty, and
        /// recompiles after the dialog closes.
        /// </summary>
        public void Show_Analog_Inputs() {
            if (AN_Inputs.Count > 0) {
                ValralioXtraForm form = new ValralioXtraForm();
                form.Text = "Analog INPUTs";
                EditListControl edit = new EditListControl(ref AN_Inputs, form);
                form.ShowIcon = true;
                form.Icon = Get_Icon_From_Image("addsensortest_16x16.png");

                edit.edit_mode = EditListControl.ITEM_EDIT_MODE.row;
                edit.can_change_edit_mode = false;
                edit.allow_sorting = true;
                edit.allow_grouping = false;
                edit.edit_on_enter = true;
                edit.edit_on_double_click = true;
                edit.toggle_enable_with_rightclick = true;
                edit.font_size_delta = 1;
                edit.start_with_all_columns_hidden = true;


                // The ChangedByDefault column is shown only when a comparison configuration
                // exists. Its cells are drawn bold and centered, with dark orange used where the
                // input's printout is true.
                if (compare_config != null) {
                    edit.Add_Visible_Column("ChangedByDefault");
                    edit.Add_FontStyle_Column("ChangedByDefault", FontStyle.Bold);
                    edit.Add_Center_Aligned_Column("ChangedByDefault");
                    edit.Add_Colored_Cell("ChangedByDefault", "printout", true, Color.Empty, Color.DarkOrange);
                }

                edit.Add_Visible_Column("Resolution");
                edit.Add_Visible_Column("AN_Index");
                edit.Add_Visible_Column("Label");
                edit.Add_Visible_Column("DescriptiveLabel");
                edit.Add_Visible_Column("Y_Scale");
                edit.Add_Visible_Column("Y_Offset");
                edit.Add_Visible_Column("GRAPH_SCALE");
                edit.Add_Visible_Column("Degraded");

                edit.Add_Colored_Column("Label", Color.FromArgb(32, Color.Yellow));
                edit.Add_FontStyle_Column("Label", FontStyle.Bold);

                // Label cells turn red-tinted where AN_Enable is true, and Resolution cells turn
                // green-tinted where Resolution itself is true.
                edit.Add_Colored_Cell("Label", "AN_Enable", true, Color.FromArgb(32, Color.Red), Color.Empty);
                edit.Add_Colored_Cell("Resolution", "Resolution", true, Color.FromArgb(64, Color.LimeGreen), Color.Empty);

                // GRAPH_SCALE, already added as a visible column, is drawn as a sparkline instead
                // of plain text.
                edit.Add_Sparkline_Column("GRAPH_SCALE");



                edit.allow_copy_paste = true;

                form.Controls.Add(edit);
                form.ShowDialog();
                Compile_Configuration();
            }
        }
    }
}
