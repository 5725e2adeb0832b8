/*
 * Builds the flat list of NodeObj rows behind a DevExpress TreeList that serves as the
 * configuration navigation tree, choosing sections from the device capability fields and the I/O
 * collections of this partial class. Each row created here takes its ID from a running counter,
 * and each child stores its parent's ID in ParentID, which the TreeList's default key and parent
 * field names turn back into a hierarchy once the list is bound. Function settings are not built
 * here but taken from FUNCTION_Settings, and hidden ones are reset to defaults instead of shown.
 * After binding, the Description column gets a read-only memo editor, the columns are locked, and
 * Update_DataConfigStatus is run on the same tree.
 */
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.Utils;
using System.ComponentModel;
using Valralio.SDM_V2.DataTypes;
using Valralio.SETTINGS;
using DevExpress.XtraEditors.Repository;

namespace Valralio.SDM_V2
{
    public partial class Valralio_Config_V2
    {
        /// <summary>
        /// Rebuilds the whole navigation list bnd_tree_nodedata from the device capability fields and binds it to
        /// the tree, so it can be called again after a reconnect without leaving stale nodes
        /// behind. Each section appears only when the matching count or flag is non-zero or true.
        /// </summary>
        public void Initialise_DataConfigTree(TreeList reftree, SharedImageCollection images)
        {
            // The tree is kept in the channels_tree field so that other members of this partial
            // class can reach it after this method returns.
            channels_tree = reftree;

            // Opens an update block that is closed by EndUpdate near the end of the method, so the
            // tree redraws once with the final list instead of after every Add.
            reftree.BeginUpdate();
            // Detaching the data source before clearing stops the tree from reacting to changes in
            // bnd_tree_nodedata while the list is being rebuilt.
            reftree.DataSource = null;

            // Removing the old nodes and the columns generated by the previous binding lets the
            // next binding regenerate columns from scratch, so a second call does not stack
            // duplicate columns.
            reftree.ClearNodes();
            reftree.Columns.Clear();
            foreach (TreeListColumn col in reftree.Columns)
            {
                col.OptionsColumn.AllowEdit = false;
                col.OptionsColumn.ReadOnly = true;
            }
            // Emptying the list means every row added below is new and the ID counter can safely
            // restart at the same value on each call.
            bnd_tree_nodedata.Clear();

            // Each node created here takes the current value and then increments it, so IDs run
            // 1000, 1001, 1002 in the order nodes are added; for example, with notes enabled and a
            // non-zero data buffer, "Notes" gets 1000 and "Data Channels" gets 1001.
            ushort id_count = 1000;

            // The order of these checks is the order in which root sections appear in the tree,
            // because rows are shown in list order under each parent.
            if (DEV_notes)
            {
                bnd_tree_nodedata.Add(new NodeObj("Notes", "", images.ImageSource.Images.Keys.IndexOf("programmer.ico")) { ID = id_count++ });
            }
            if (DEV_data_buffer_size > 0)
            {
                bnd_tree_nodedata.Add(new NodeObj("Data Channels", "B:", images.ImageSource.Images.Keys.IndexOf("db_icon.ico")) { ID = id_count++ });
            }
            if (DEV_flag_buffer_size > 0)
            {
                bnd_tree_nodedata.Add(new NodeObj("Flag Channels", "B:", images.ImageSource.Images.Keys.IndexOf("sim_tab.ico")) { ID = id_count++ });
            }
            // The test is "more than one", so a Channel_Functions list with a single entry
            // produces no "Channel Functions" node.
            if (DataChannel.Channel_Functions.Count > 1)
            {
                // Rows with no icon pass -2 directly; the others look up an icon's position by
                // file name in the shared image collection.
                bnd_tree_nodedata.Add(new NodeObj("Channel Functions", "", -2) { ID = id_count++ });
            }
            if (CAN_Buses.Count > 0 || RS232_Buses.Count > 0 || LIN_Buses.Count > 0)
            {
                // The root is created and added before its buses so that its ID already exists
                // when the children copy it into ParentID.
                var comsroot = new NodeObj("Communications", "", -2) { ID = id_count++ };
                bnd_tree_nodedata.Add(comsroot);

                // Bus captions are numbered from 1 for display. For example, if the Communications
                // root gets ID 1003, CAN Bus 1 gets 1004 and its children 1005 to 1008, plus 1009
                // for "CAN Messages" when DEV_max_can_tx_msgs is positive, so CAN Bus 2 starts at
                // 1009 or 1010.
                for (int bus = 0; bus < CAN_Buses.Count; bus++)
                {
                    var bus_master = new NodeObj("CAN Bus " + (bus + 1), "", -2) { ID = id_count++, ParentID = comsroot.ID };
                    bnd_tree_nodedata.Add(bus_master);

                    var bus_parent = new NodeObj("Mode Settings", "CAN Bus #" + (bus + 1) + " Settings", images.ImageSource.Images.Keys.IndexOf("chip.ico")) { ID = id_count++, ParentID = bus_master.ID };
                    bnd_tree_nodedata.Add(bus_parent);

                    NodeObj can_all_channels = new NodeObj("ID Acceptance Filters", "CAN ID acceptance filters (11-bit or 29-bit)", images.ImageSource.Images.Keys.IndexOf("imu.ico")) { ID = id_count++, ParentID = bus_master.ID };
                    bnd_tree_nodedata.Add(can_all_channels);

                    NodeObj tx_parent = new NodeObj("Transmission Messages", "", images.ImageSource.Images.Keys.IndexOf("led.ico")) { ID = id_count++, ParentID = bus_master.ID };
                    bnd_tree_nodedata.Add(tx_parent);

                    NodeObj msg_parent = new NodeObj("RS232 Messages", "", images.ImageSource.Images.Keys.IndexOf("settings.ico")) { ID = id_count++, ParentID = bus_master.ID };
                    bnd_tree_nodedata.Add(msg_parent);

                    // Only this child of a CAN bus depends on a capability value; the other four
                    // children are always added for every CAN bus.
                    if (DEV_max_can_tx_msgs > 0)
                    {
                        NodeObj list_parent = new NodeObj("CAN Messages", "", images.ImageSource.Images.Keys.IndexOf("settings.ico")) { ID = id_count++, ParentID = bus_master.ID };
                        bnd_tree_nodedata.Add(list_parent);
                    }
                }

                // Every RS232 bus gets the same unnumbered caption "RS232 Bus", so with several
                // buses only their order in the tree tells them apart. Each one always receives
                // four children.
                for (int bus = 0; bus < RS232_Buses.Count; bus++)
                {
                    NodeObj bus_master = new NodeObj("RS232 Bus", "", -2) { ID = id_count++, ParentID = comsroot.ID };
                    bnd_tree_nodedata.Add(bus_master);

                    NodeObj parent = new NodeObj("Mode Settings", "", images.ImageSource.Images.Keys.IndexOf("chip.ico")) { ID = id_count++, ParentID = bus_master.ID };
                    bnd_tree_nodedata.Add(parent);

                    NodeObj temp = new NodeObj("Serial Parameters", "", images.ImageSource.Images.Keys.IndexOf("led.ico")) { ID = id_count++, ParentID = bus_master.ID };
                    bnd_tree_nodedata.Add(temp);

                    NodeObj temp2 = new NodeObj("RS232 Messages", "", images.ImageSource.Images.Keys.IndexOf("settings.ico")) { ID = id_count++, ParentID = bus_master.ID };
                    bnd_tree_nodedata.Add(temp2);

                    NodeObj list_parent = new NodeObj("CAN Messages", "", images.ImageSource.Images.Keys.IndexOf("settings.ico")) { ID = id_count++, ParentID = bus_master.ID };
                    bnd_tree_nodedata.Add(list_parent);
                }

                // As with RS232, LIN bus captions carry no number. Each bus always gets three
                // children, all parented to its own bus node.
                for (int bus = 0; bus < LIN_Buses.Count; bus++)
                {
                    NodeObj bus_master = new NodeObj("LIN Bus", "", -2) { ID = id_count++, ParentID = comsroot.ID };
                    bnd_tree_nodedata.Add(bus_master);

                    NodeObj parent = new NodeObj("Mode Settings", "", images.ImageSource.Images.Keys.IndexOf("chip.ico")) { ID = id_count++, ParentID = bus_master.ID };
                    bnd_tree_nodedata.Add(parent);

                    NodeObj temp = new NodeObj("Serial Parameters", "", images.ImageSource.Images.Keys.IndexOf("led.ico")) { ID = id_count++, ParentID = bus_master.ID };
                    bnd_tree_nodedata.Add(temp);

                    NodeObj temp2 = new NodeObj("LIN Messages", "", images.ImageSource.Images.Keys.IndexOf("settings.ico")) { ID = id_count++, ParentID = bus_master.ID };
                    bnd_tree_nodedata.Add(temp2);
                }

            }
            // The parent is added only when at least one of the three input lists has entries, and
            // each child is then checked separately, so "Inputs" always has at least one child.
            if (AN_Inputs.Count > 0 || DI_Inputs.Count > 0 || FREQ_Inputs.Count > 0)
            {
                var IO = new NodeObj("Inputs", "", images.ImageSource.Images.Keys.IndexOf("action_log_filter.ico")) { ID = id_count++ };
                bnd_tree_nodedata.Add(IO);

                if (AN_Inputs.Count > 0)
                {
                    var ans = new NodeObj("Analog Inputs", "", images.ImageSource.Images.Keys.IndexOf("cal_editor.ico")) { ID = id_count++, ParentID = IO.ID };
                    bnd_tree_nodedata.Add(ans);
                }

                if (DI_Inputs.Count > 0)
                {
                    var dgs = new NodeObj("Digital Inputs", "", images.ImageSource.Images.Keys.IndexOf("table_2d.ico")) { ID = id_count++, ParentID = IO.ID };
                    bnd_tree_nodedata.Add(dgs);
                }
                if (FREQ_Inputs.Count > 0)
                {
                    var fgs = new NodeObj("Frequency Inputs", "", images.ImageSource.Images.Keys.IndexOf("msg_format.ico")) { ID = id_count++, ParentID = IO.ID };
                    bnd_tree_nodedata.Add(fgs);
                }

            }
            // Uses the same pattern as Inputs: the group is added only if at least one output list
            // is non-empty, and each child appears only for its own list.
            if (AUX_Outputs.Count > 0 || LED_Outputs.Count > 0)
            {
                var outputs = new NodeObj("Outputs", "", images.ImageSource.Images.Keys.IndexOf("dv_step.ico")) { ID = id_count++ };
                bnd_tree_nodedata.Add(outputs);

                if (AUX_Outputs.Count > 0)
                {
                    var auxs = new NodeObj("Aux Outputs", "", -2) { ID = id_count++, ParentID = outputs.ID };
                    bnd_tree_nodedata.Add(auxs);
                }

                if (LED_Outputs.Count > 0)
                {
                    var leds = new NodeObj("Status LEDs", "", images.ImageSource.Images.Keys.IndexOf("sw_update.ico")) { ID = id_count++, ParentID = outputs.ID };
                    bnd_tree_nodedata.Add(leds);
                }
            }
            // Every term in this condition has a matching child below, so "Internals" is never
            // empty. DEV_max_user_counters is tested only inside the block, so "User Counters"
            // appears only when one of these other terms also holds.
            if (INT_Channels.Count > 0 || DEV_max_math_channels > 0 || DEV_max_math_tables_2d > 0 || DEV_max_math_tables_3d > 0 || DEV_max_user_flags > 0 || DEV_max_bitfields > 0 || DEV_max_actions > 0 || DEV_max_preserved_channels > 0)
            {
                var internals = new NodeObj("Internals", "", -2) { ID = id_count++ };
                bnd_tree_nodedata.Add(internals);

                if (INT_Channels.Count > 0)
                {
                    var int_chs = new NodeObj("Internal Channels", "", -2) { ID = id_count++, ParentID = internals.ID };
                    bnd_tree_nodedata.Add(int_chs);
                }

                if (DEV_max_math_channels > 0)
                {
                    var math_chs = new NodeObj("Math Channels", "", images.ImageSource.Images.Keys.IndexOf("math_chan.ico")) { ID = id_count++, ParentID = internals.ID };
                    bnd_tree_nodedata.Add(math_chs);
                }

                if (DEV_max_math_tables_2d > 0)
                {
                    var tables_2d = new NodeObj("2D Lookup Tables", "", images.ImageSource.Images.Keys.IndexOf("table_firte2d.ico")) { ID = id_count++, ParentID = internals.ID };
                    bnd_tree_nodedata.Add(tables_2d);
                }

                if (DEV_max_math_tables_3d > 0)
                {
                    var tables_3d = new NodeObj("3D Lookup Tables", "", -2) { ID = id_count++, ParentID = internals.ID };
                    bnd_tree_nodedata.Add(tables_3d);
                }

                if (DEV_max_user_flags > 0)
                {
                    var user_f = new NodeObj("User Flags", "", images.ImageSource.Images.Keys.IndexOf("msg_format.ico")) { ID = id_count++, ParentID = internals.ID };
                    bnd_tree_nodedata.Add(user_f);
                }

                if (DEV_max_bitfields > 0)
                {
                    var bfs = new NodeObj("Bitfields", "", images.ImageSource.Images.Keys.IndexOf("json.ico")) { ID = id_count++, ParentID = internals.ID };
                    bnd_tree_nodedata.Add(bfs);
                }

                if (DEV_max_user_counters > 0)
                {
                    var cntrs = new NodeObj("User Counters", "", images.ImageSource.Images.Keys.IndexOf("table_2d.ico")) { ID = id_count++, ParentID = internals.ID };
                    bnd_tree_nodedata.Add(cntrs);
                }

                if (DEV_max_actions > 0)
                {
                    var actions = new NodeObj("Action Triggers", "", images.ImageSource.Images.Keys.IndexOf("aux_chans.ico")) { ID = id_count++, ParentID = internals.ID };
                    bnd_tree_nodedata.Add(actions);
                }

                // The same capability value also adds a "Preserved Channels" group under Storage
                // further down, so the caption can appear twice, with different IDs, in two
                // branches.
                if (DEV_max_preserved_channels > 0)
                {
                    var preserved_channels = new NodeObj("Preserved Channels", "", -2) { ID = id_count++, ParentID = internals.ID };
                    bnd_tree_nodedata.Add(preserved_channels);
                }
            }
            // When combustion is supported, "Engine Cycle" is always added. "Cylinders" depends on
            // HS_AN_Inputs and "Outputs" on COMBUSTION_Channels, so the order of these rows shifts
            // with those counts.
            if (DEV_has_combustion_channels)
            {
                var comb = new NodeObj("Combustion", "", -2) { ID = id_count++ };
                bnd_tree_nodedata.Add(comb);

                if (HS_AN_Inputs.Count > 0)
                {
                    var cfg = new NodeObj("Cylinders", "", -2) { ID = id_count++, ParentID = comb.ID };
                    bnd_tree_nodedata.Add(cfg);
                }

                var cyls = new NodeObj("Engine Cycle", "", -2) { ID = id_count++, ParentID = comb.ID };
                bnd_tree_nodedata.Add(cyls);

                if (COMBUSTION_Channels.Count > 0)
                {
                    var outs = new NodeObj("Outputs", "", -2) { ID = id_count++, ParentID = comb.ID };
                    bnd_tree_nodedata.Add(outs);
                }
            }

            // -1 marks "no Accessories root found yet". The variable is an int so that it can hold
            // this marker alongside real ID values.
            int fs_rootid = -1;

            // Items of FUNCTION_Settings are used both as NodeObj (tree rows) and as DSet
            // (settings). Their IDs and ParentIDs come from the objects themselves, not from
            // id_count.
            if (FUNCTION_Settings.Count > 0)
            {
                for (int i = 0; i < FUNCTION_Settings.Count; i++)
                {
                    // A hidden setting is never added to the tree; the else branch resets it to
                    // its default value.
                    if (!((NodeObj)FUNCTION_Settings[i]).HIDDEN)
                    {
                        // Only the first visible "Accessories" setting becomes the lap-timer
                        // parent, because later matches fail the fs_rootid == -1 test. None of the
                        // names in the chain below match "Accessories", so its music icon stays.
                        if (fs_rootid == -1 && ((NodeObj)FUNCTION_Settings[i]).SETTING == "Accessories")
                        {
                            fs_rootid = ((NodeObj)FUNCTION_Settings[i]).ID;
                            ((NodeObj)FUNCTION_Settings[i]).Set_Image_Index(images.ImageSource.Images.Keys.IndexOf("music.ico"));
                        }

                        // Icons are chosen by exact string comparison on SETTING. A setting whose
                        // name matches none of these keeps whatever image it already had.
                        if (((NodeObj)FUNCTION_Settings[i]).SETTING == "Driver Shift Lights")
                        {
                            ((NodeObj)FUNCTION_Settings[i]).Set_Image_Index(images.ImageSource.Images.Keys.IndexOf("rpm.ico"));
                        }
                        else if (((NodeObj)FUNCTION_Settings[i]).SETTING == "Driver Lap Timer")
                        {
                            ((NodeObj)FUNCTION_Settings[i]).Set_Image_Index(images.ImageSource.Images.Keys.IndexOf("map.ico"));
                        }
                        else if (((NodeObj)FUNCTION_Settings[i]).SETTING == "Combustion Timing")
                        {
                            ((NodeObj)FUNCTION_Settings[i]).Set_Image_Index(images.ImageSource.Images.Keys.IndexOf("gauge.ico"));
                        }
                        else if (((NodeObj)FUNCTION_Settings[i]).SETTING == "Atmospheric Sensors")
                        {
                            ((NodeObj)FUNCTION_Settings[i]).Set_Image_Index(images.ImageSource.Images.Keys.IndexOf("weather.ico"));
                        }
                        else if (((NodeObj)FUNCTION_Settings[i]).SETTING == "GIDS")
                        {
                            ((NodeObj)FUNCTION_Settings[i]).Set_Image_Index(images.ImageSource.Images.Keys.IndexOf("drive.ico"));
                        }

                        // Visible settings are appended in FUNCTION_Settings order, after every
                        // fixed section built above.
                        bnd_tree_nodedata.Add((NodeObj)FUNCTION_Settings[i]);
                    }
                    else
                    {
                        ((DSet)FUNCTION_Settings[i]).Initialise_to_Default_Value();
                    }
                }
            }

            if (DEV_has_gps_lap_timing)
            {
                // The Accessories search above must run first, because this node is nested under
                // that setting only if one was found; otherwise it stays a root node.
                NodeObj can_lap_tim = new NodeObj("Lap Timer", "", images.ImageSource.Images.Keys.IndexOf("lap_timer.ico")) { ID = id_count++ };
                // fs_rootid was copied from a setting's ID, so casting it back keeps the same
                // value for ParentID.
                if (fs_rootid != -1) can_lap_tim.ParentID = (ushort)fs_rootid;

                bnd_tree_nodedata.Add(can_lap_tim);
            }

            if (DEV_has_realtime_clock)
            {
                NodeObj real_clock = new NodeObj("Real-Time Clock", "", images.ImageSource.Images.Keys.IndexOf("clock.ico")) { ID = id_count++ };
                bnd_tree_nodedata.Add(real_clock);
            }

            if (DEV_can_calibrate_imu)
            {
                NodeObj imu_cal = new NodeObj("IMU Calibration", "Position Windows/IMU_Cal_Instructions.txt into this field & press \"R\"", images.ImageSource.Images.Keys.IndexOf("imu.ico")) { ID = id_count++ };
                bnd_tree_nodedata.Add(imu_cal);
            }

            // Only the bit with value 8 in supported_coms is tested; other bits have no effect on
            // whether the USB node is shown.
            if ((supported_coms & 8) > 0)
            {
                NodeObj uconf = new NodeObj("USB Server", "Idle shutdown (mins):", images.ImageSource.Images.Keys.IndexOf("usb.ico")) { ID = id_count++ };
                bnd_tree_nodedata.Add(uconf);
            }

            if (DEV_has_upgrade_options)
            {
                NodeObj opt_p = new NodeObj("Options", "", images.ImageSource.Images.Keys.IndexOf("insert_tb.ico")) { ID = id_count++ };
                bnd_tree_nodedata.Add(opt_p);
            }

            if (DEV_password_protection)
            {
                NodeObj perm = new NodeObj("Permissions", "Change Valralio Password", images.ImageSource.Images.Keys.IndexOf("key_protect.ico")) { ID = id_count++ };
                bnd_tree_nodedata.Add(perm);
            }

            // The Storage group appears if any of its three sources is positive, and each branch
            // below is then added only for its own value.
            if (DEV_log_memory_size > 0 || DEV_max_engine_log_items > 0 || DEV_max_preserved_channels > 0)
            {
                NodeObj storage = new NodeObj("Storage", "", -2) { ID = id_count++ };
                bnd_tree_nodedata.Add(storage);

                if (DEV_log_memory_size > 0)
                {
                    NodeObj perm = new NodeObj("Data Logs", "Available @115200bps:", -2) { ID = id_count++, ParentID = storage.ID };
                    bnd_tree_nodedata.Add(perm);
                }

                // A positive engine-log count adds two sibling groups under Storage: "Engine Logs"
                // with three children and "Preserved Engine Logs" with two.
                if (DEV_max_engine_log_items > 0)
                {
                    NodeObj elog_items = new NodeObj("Engine Logs", "", -2) { ID = id_count++, ParentID = storage.ID };
                    bnd_tree_nodedata.Add(elog_items);

                    NodeObj elog_item = new NodeObj("Item", "", images.ImageSource.Images.Keys.IndexOf("config_window.ico")) { ID = id_count++, ParentID = elog_items.ID };
                    bnd_tree_nodedata.Add(elog_item);

                    NodeObj ladding = new NodeObj("Abort Threshold", "", images.ImageSource.Images.Keys.IndexOf("step_into.ico")) { ID = id_count++, ParentID = elog_items.ID };
                    bnd_tree_nodedata.Add(ladding);

                    NodeObj elog_size = new NodeObj("Memory Size", "", images.ImageSource.Images.Keys.IndexOf("step_into.ico")) { ID = id_count++, ParentID = elog_items.ID };
                    bnd_tree_nodedata.Add(elog_size);

                    NodeObj pres_elog_items = new NodeObj("Preserved Engine Logs", "", -2) { ID = id_count++, ParentID = storage.ID };
                    bnd_tree_nodedata.Add(pres_elog_items);

                    NodeObj pres_elog_item = new NodeObj("Item", "", images.ImageSource.Images.Keys.IndexOf("config_window.ico")) { ID = id_count++, ParentID = pres_elog_items.ID };
                    bnd_tree_nodedata.Add(pres_elog_item);

                    NodeObj pres_size = new NodeObj("Memory Size", "", images.ImageSource.Images.Keys.IndexOf("step_into.ico")) { ID = id_count++, ParentID = pres_elog_items.ID };
                    bnd_tree_nodedata.Add(pres_size);
                }

                // This group is built from the same capability value as the "Preserved Channels"
                // row under Internals, but it also has three children of its own.
                if (DEV_max_preserved_channels > 0)
                {
                    NodeObj pres = new NodeObj("Preserved Channels", "", -2) { ID = id_count++, ParentID = storage.ID };
                    bnd_tree_nodedata.Add(pres);

                    NodeObj preschan = new NodeObj("Item", "", images.ImageSource.Images.Keys.IndexOf("config_window.ico")) { ID = id_count++, ParentID = pres.ID };
                    bnd_tree_nodedata.Add(preschan);

                    NodeObj presch = new NodeObj("Data Type", "", images.ImageSource.Images.Keys.IndexOf("step_into.ico")) { ID = id_count++, ParentID = pres.ID };
                    bnd_tree_nodedata.Add(presch);

                    NodeObj presl = new NodeObj("Init Field", "", -2) { ID = id_count++, ParentID = pres.ID };
                    bnd_tree_nodedata.Add(presl);
                }
            }

            //update data source
            reftree.DataSource = bnd_tree_nodedata;
            // Binding to bnd_tree_nodedata creates the columns from NodeObj's properties, so the "Description"
            // column only exists from this point on.
            reftree.RefreshDataSource();

            // The editor is registered in the tree's RepositoryItems and marked read-only, so
            // Description text can show on several lines but cannot be edited.
            RepositoryItemMemoEdit treelistrepositoryItemMemoEdit1 = new RepositoryItemMemoEdit();
            reftree.RepositoryItems.Add(treelistrepositoryItemMemoEdit1);
            treelistrepositoryItemMemoEdit1.ReadOnly = true;
            reftree.Columns["Description"].ColumnEdit = treelistrepositoryItemMemoEdit1;

            // Unlike the earlier pass, this loop runs over the columns that binding has just
            // generated, making every one of them non-editable.
            foreach (TreeListColumn col in reftree.Columns)
            {
                col.OptionsColumn.AllowEdit = false;
                col.OptionsColumn.ReadOnly = true;
            }

            // Together these settings let each row grow in height to fit multi-line Description
            // text from the memo editor.
            reftree.OptionsView.AutoCalcPreviewLineCount = true;
            reftree.OptionsBehavior.AutoNodeHeight = true;

            // Closes the update block opened at the start, so the tree repaints once with the new
            // nodes, columns and options.
            reftree.EndUpdate();

            // This call runs after the tree is fully bound and unlocked, so it sees the rebuilt
            // nodes rather than the old ones.
            Update_DataConfigStatus(reftree);
        }
    }
}
