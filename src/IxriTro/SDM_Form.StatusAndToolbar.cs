/*
 * Builds the realtime grid layouts, fills the status bar and the link tooltips, and handles
 * several toolbar and menu actions on the SDM form. Incoming CAN messages are merged into the
 * bound list by id, and list_realtime is rebound after each one; the two Initialize methods reset
 * and rebuild that grid's columns for either the profile view or the global-variable detail view.
 * Status updates read DEVICE_Comms for the device text and for a bit mask of the identified links.
 * UpdateProgressBar also locks or unlocks most of the UI. Filter_Rx_List_From_CAN_Log narrows the
 * first CAN bus of the loaded configuration to the ids that appear in a chosen log file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Valralio.Shared;
using Valralio.Shared.EditHelpers;
using Valralio.SDM_V2;
using Valralio.SDM_V2.COMMS;
using Valralio.SDM_V2.DataTypes;
using Valralio.SDM_V2.Display_Pages;
using DevExpress.XtraEditors;

namespace IxriTro
{
    public partial class SDM_Form : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Merges one received message into the list by id. The search is linear, and only the
        /// first entry with the same id is refreshed. Only an id not yet present adds a row, so
        /// repeated frames update rows in place. The grid is rebound to realtime_grid_data on every
        /// call, whichever list was passed in.
        /// </summary>
        void Update_Table(BindingList<Object> list, CAN_Message msg)
        {
            bool found = false;
            for (int i = 0; i < list.Count; i++)
            {
                // Every element is cast to CAN_Message, so any other object in the list throws
                // InvalidCastException here.
                CAN_Message prev_msg = (CAN_Message)list[i];
                if (msg.id == prev_msg.id)
                {
                    // The existing object takes the new data and stays in the list, and the
                    // incoming msg object is not stored. Row identity in the grid is therefore
                    // kept.
                    prev_msg.Refresh_Data(msg);
                    found = true;
                    break;
                }
            }

            if (!found)
            {
                list.Add(msg);
                // Columns are refitted only when a row is added, not on every refresh.
                list_realtime.Best_Fit_Columns();
            }

            list_realtime.Set_DataList(ref realtime_grid_data);
        }

        /// <summary>
        /// Resets the grid for the CAN profile view and clears the dm flag. The grid is detached
        /// from its data, then the data and all column settings are cleared before the columns are
        /// declared again. Without that reset, settings from the previous layout would stack up.
        /// </summary>
        void Initialize_Profile_Form()
        {
            dm = false;
            list_realtime.Null_DataList();
            realtime_grid_data.Clear();
            list_realtime.Clear_All_Lists();
            list_realtime.start_with_all_columns_hidden = true;
            list_realtime.font_size_delta = 1;
            list_realtime.Add_Visible_Column("CAN ID (hex)");
            list_realtime.Add_Visible_Column("Protocol");
            list_realtime.Add_Colored_Column("Protocol", Color.FromArgb(24, Color.Green));
            list_realtime.Add_Custom_Caption("# of messages");
            list_realtime.Add_Visible_Column("Total # messages");
            list_realtime.Add_Right_Aligned_Column("Total # messages");
            list_realtime.Add_Visible_Column("Data");
            // The cell is tinted red at alpha 64 of 255, keyed on the row's IS_DIFFERENT field
            // being true, and Color.Empty is passed as the second colour.
            list_realtime.Add_Colored_Cell("Total # messages", "IS_DIFFERENT", true, Color.FromArgb(64, Color.Red), Color.Empty);
            list_realtime.Add_FontStyle_Column("Data", FontStyle.Italic);
        }

        /// <summary>
        /// Resets the grid for the global-variable detail view with the same detach-and-clear
        /// sequence as the profile layout, but leaves dm unchanged.
        /// </summary>
        void Initialize_GV_DETAIL_Form()
        {
            list_realtime.Null_DataList();
            realtime_grid_data.Clear();
            list_realtime.Clear_All_Lists();
            list_realtime.start_with_all_columns_hidden = true;
            list_realtime.font_size_delta = 1;
            list_realtime.Add_Visible_Column("Global Variable");
            list_realtime.Add_Visible_Column("Physical (s.i.)");
            list_realtime.Add_Visible_Column("Physical (MCU)");
            list_realtime.Add_Visible_Column("Max");
            list_realtime.Add_Visible_Column("Min");
            list_realtime.Add_Visible_Column("Signed");
            list_realtime.Add_Visible_Column("MCU DataType");
            list_realtime.Add_Visible_Column("Font_Number");
            list_realtime.Add_Visible_Column("Defaults configuration id string");
            list_realtime.Add_Visible_Column("Defaults configuration id");
            list_realtime.Add_Visible_Column("Gauge configuration id");
            list_realtime.Add_Right_Aligned_Column("Gauge configuration id");
            list_realtime.Add_Visible_Column("# of scanner elements");
            list_realtime.Add_Visible_Column("Page grid location summary");
            list_realtime.Add_Right_Aligned_Column("# of scanner elements");

            // Each of these eight columns has its own *_IS_DIFFERENT flag, so a cell turns red on
            // its own whenever its flag is true.
            list_realtime.Add_Colored_Cell("Physical (MCU)", "PHY_IS_DIFFERENT", true, Color.FromArgb(64, Color.Red), Color.Empty);
            list_realtime.Add_Colored_Cell("Max", "MAX_IS_DIFFERENT", true, Color.FromArgb(64, Color.Red), Color.Empty);
            list_realtime.Add_Colored_Cell("Min", "MIN_IS_DIFFERENT", true, Color.FromArgb(64, Color.Red), Color.Empty);
            list_realtime.Add_Colored_Cell("Signed", "SIGNED_IS_DIFFERENT", true, Color.FromArgb(64, Color.Red), Color.Empty);
            list_realtime.Add_Colored_Cell("MCU DataType", "DATATYPE_IS_DIFFERENT", true, Color.FromArgb(64, Color.Red), Color.Empty);
            list_realtime.Add_Colored_Cell("Font_Number", "FONT_IS_DIFFERENT", true, Color.FromArgb(64, Color.Red), Color.Empty);
            list_realtime.Add_Colored_Cell("Defaults configuration id string", "DEFAULTS_IS_DIFFERENT", true, Color.FromArgb(64, Color.Red), Color.Empty);
            list_realtime.Add_Colored_Cell("Defaults configuration id", "DEFAULTS_ID_IS_DIFFERENT", true, Color.FromArgb(64, Color.Red), Color.Empty);
        }

        /// <summary>
        /// Prefers the live device identification. An empty string or "N/A" counts as no device,
        /// and then the configuration's device_id is used with an empty hint. If neither source is
        /// available, the caption and hint keep their previous values.
        /// </summary>
        void Update_CAN_Status()
        {
            String dev_info = DEVICE_Comms.Get_DevId_Info();

            if (dev_info != "" && dev_info != "N/A")
            {
                barDeviceInfo.Caption = DEVICE_Comms.Get_DevId_Info();
                barDeviceInfo.Hint = DEVICE_Comms.Get_DevId_Submodules_Info();
            }
            else if (Valralio_Config != null && ((Valralio_Config_V2)Valralio_Config).device_id != null)
            {
                barDeviceInfo.Caption = ((Valralio_Config_V2)Valralio_Config).device_id.Device_Info();
                barDeviceInfo.Hint = "";
            }
        }

        /// <summary>
        /// Reads the identified links as a bit mask: bit 0 is USB, bit 1 ETH, bit 2 CAN and bit 3
        /// WIFI. For example, a mask of 5 (binary 0101) checks USB and CAN and unchecks ETH and
        /// WIFI. A mask of 0 returns at once and leaves all four buttons as they were.
        /// </summary>
        private void Update_About_Info()
        {
            byte link_mask = DEVICE_Comms.Identified_Comm_Interfaces();
            if (link_mask == 0) return;

            if ((link_mask & 1) > 0) btn_ttip_USB.Checked = true;
            else btn_ttip_USB.Checked = false;
            if ((link_mask & 2) > 0) btn_ttip_ETH.Checked = true;
            else btn_ttip_ETH.Checked = false;
            if ((link_mask & 4) > 0) btn_ttip_CAN.Checked = true;
            else btn_ttip_CAN.Checked = false;
            if ((link_mask & 8) > 0) btn_ttip_WIFI.Checked = true;
            else btn_ttip_WIFI.Checked = false;
        }

        /// <summary>
        /// Sets the progress range, value and coloured status text. When progressbar_visible is
        /// true, the menus, page controls, tabs and link buttons are disabled; when it is false,
        /// they are all enabled again. A call with the default false therefore always unlocks the
        /// UI.
        /// </summary>
        private void UpdateProgressBar(int min, int max, int val, string text, Color color, bool progressbar_visible = false)
        {
            repositoryProgressBar.Minimum = min;
            repositoryProgressBar.Maximum = max;
            barProgress.EditValue = val;
            barStatusText.Caption = text;
            // UseForeColor has to be turned on for the DevExpress appearance to apply the
            // ForeColor set on the next line.
            barStatusText.ItemAppearance.Normal.Options.UseForeColor = true;
            barStatusText.ItemAppearance.Normal.ForeColor = color;

            if (progressbar_visible)
            {
                barMenuFile.Enabled = false;
                barMenuConfig.Enabled = false;
                barMenuDevice.Enabled = false;
                barMenuHelp.Enabled = false;
                page_thumbnails.Enabled = false;
                dataTabControl.Enabled = false;
                page_buttons_panel.Enabled = false;
                btn_ttip_CAN.Enabled = false;
                btn_ttip_ETH.Enabled = false;
                btn_ttip_USB.Enabled = false;
                btn_ttip_WIFI.Enabled = false;
            }
            else
            {
                barMenuFile.Enabled = true;
                barMenuConfig.Enabled = true;
                barMenuDevice.Enabled = true;
                barMenuHelp.Enabled = true;
                page_thumbnails.Enabled = true;
                dataTabControl.Enabled = true;
                page_buttons_panel.Enabled = true;
                btn_ttip_CAN.Enabled = true;
                btn_ttip_ETH.Enabled = true;
                btn_ttip_USB.Enabled = true;
                btn_ttip_WIFI.Enabled = true;
            }

            // Each link tooltip is refreshed from its non-empty comms_log. An empty log leaves
            // that button's earlier tooltip as it was.
            if (!string.IsNullOrEmpty(USB.comms_log))
                SetCheckedMenuIcon(btn_ttip_USB, "USB Log", USB.comms_log);

            if (!string.IsNullOrEmpty(ETH.comms_log))
                SetCheckedMenuIcon(btn_ttip_ETH, "ETH Log", ETH.comms_log);

            if (!string.IsNullOrEmpty(WIFI.comms_log))
                SetCheckedMenuIcon(btn_ttip_WIFI, "WIFI Log", WIFI.comms_log);

            if (!string.IsNullOrEmpty(CAN.comms_log))
                SetCheckedMenuIcon(btn_ttip_CAN, "CAN Log", CAN.comms_log);

            // Forces the progress item to repaint now, so the new value shows even while a long
            // operation keeps the UI thread busy.
            barProgress.Refresh();
        }

        /// <summary>
        /// Creates the SuperToolTip on first use. Later calls run Setup again, which replaces the
        /// title and contents.
        /// </summary>
        private void SetCheckedMenuIcon(DevExpress.XtraBars.BarCheckItem item, string title, string text)
        {
            var args = new DevExpress.Utils.SuperToolTipSetupArgs();
            args.Title.Text = title;
            args.Contents.Text = text;
            if (item.SuperTip == null)
            {
                item.SuperTip = new DevExpress.Utils.SuperToolTip();
                item.SuperTip.Setup(args);
            }
            else item.SuperTip.Setup(args);
        }

        /// <summary>
        /// Works like SetCheckedMenuIcon but trims the text and lets the tooltip grow up to 800
        /// pixels wide. A null text throws on Trim.
        /// </summary>
        private void SetTooltipForButton(DevExpress.XtraBars.BarButtonItem item, string title, string text)
        {
            var args = new DevExpress.Utils.SuperToolTipSetupArgs();
            args.Title.Text = title;
            args.Contents.Text = text.Trim();
            if (item.SuperTip == null)
            {
                item.SuperTip = new DevExpress.Utils.SuperToolTip();
                item.SuperTip.Setup(args);
                item.SuperTip.FixedTooltipWidth = false;
                item.SuperTip.MaxWidth = 800;
            }
            else
            {
                item.SuperTip.Setup(args);
                item.SuperTip.FixedTooltipWidth = false;
                item.SuperTip.MaxWidth = 800;
            }
        }

        void xtraTabControl_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // With no configuration loaded, changing tabs has no side effects.
            if (Valralio_Config != null)
            {
                // Leaving the xtraTabPage_Realtime tab while liveViewTimer is enabled triggers Pause_LiveView().
                if (liveViewTimer.Enabled && dataTabControl.SelectedTabPage != xtraTabPage_Realtime)
                {
                    Pause_LiveView();
                }

                // Opening the xtraTabPage_Config tab clears the tree filter and gives it focus.
                if (dataTabControl.SelectedTabPage == xtraTabPage_Config)
                {
                    Visual_Configuration.Clear_Filter();
                    Visual_Configuration.Select();
                    Visual_Configuration.Focus();
                    Visual_Configuration.Focus_Tree();
                }
            }
        }

        /// <summary>
        /// Shows the wait form only if it is not already visible, so repeated calls just update the
        /// texts. A null title or subtitle leaves that line unchanged. Each text gets " ..." plus
        /// trailing spaces appended.
        /// </summary>
        public void Show_Wait_Form(string title, string subtitle)
        {
            if (!splashScreenManager1.IsSplashFormVisible)
            {
                splashScreenManager1.ShowWaitForm();
            }
            if (title != null)
                splashScreenManager1.SetWaitFormCaption(title + @" ...                   ");
            if (subtitle != null)
                splashScreenManager1.SetWaitFormDescription(subtitle + @" ...                   ");
        }
        
        /// <summary>
        /// Does nothing when no wait form is visible, so calls need not be paired with
        /// Show_Wait_Form.
        /// </summary>
        public void Hide_Wait_Form()
        {
            if (splashScreenManager1.IsSplashFormVisible)
            {
                splashScreenManager1.CloseWaitForm();
            }
        }

        void barButton_clear_output_ItemClick(object sender, EventArgs e)
        {
        }

        private void barButton_exit_ItemClick(object sender, EventArgs e)
        {
            
        }

        private void barButton_about_ItemClick(object sender, EventArgs e)
        {
            
        }

        void barButton_cal_wizard_ItemClick(object sender, EventArgs e)
        {
        }

        void barButton_read_canlogs_ItemClick(object sender, EventArgs e)
        {
            Filter_Rx_List_From_CAN_Log();
        }

        /// <summary>
        /// Lets the user pick a CAN log, collects the distinct CAN ids in it, and keeps only those
        /// receive channels of the first CAN bus whose id matches one of them.
        /// </summary>
        void Filter_Rx_List_From_CAN_Log()
        {
            // Only a Valralio_Config_V2 has the CAN_Buses list used below. With no configuration
            // loaded, nothing happens.
            if (Valralio_Config == null || !(Valralio_Config is Valralio_Config_V2)) return;

            OpenFileDialog dialog = new OpenFileDialog();
            dialog.DefaultExt = "log";
            dialog.Filter = "CAN log files (*.log)|*.log|All files (*.*)|*.*";
            dialog.FilterIndex = 0;
            if (dialog.ShowDialog() != DialogResult.OK) return;

            StreamReader reader = new StreamReader(dialog.FileName);
            // The first six lines of the log are skipped as a header.
            for (int i = 0; i < 6; i++)
                reader.ReadLine();

            List<uint> log_ids = new List<uint>();
            String line;
            while ((line = reader.ReadLine()) != null)
            {
                // Each pass halves runs of spaces, so four passes collapse any run of up to 16 to
                // one space, for example 9 to 5 to 3 to 2 to 1. Longer runs leave empty fields and
                // shift the column positions.
                for (int i = 0; i < 4; i++)
                    line = line.Replace("  ", " ");

                // The id is read from the fourth field, with "x" removed, so "0x1A2" parses as hex
                // 1A2. Lines with fewer than four fields or a non-hex value are skipped, and
                // duplicates are dropped by the IndexOf check.
                string[] fields = line.Split(' ');
                uint log_id;
                if (fields.Length > 3
                    && uint.TryParse(fields[3].Replace("x", ""), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out log_id)
                    && log_ids.IndexOf(log_id) == -1)
                {
                    log_ids.Add(log_id);
                }
            }
            reader.Close();
            log_ids.Sort();

            Valralio_Config_V2 config = (Valralio_Config_V2)Valralio_Config;
            // Only the first entry of CAN_Buses is filtered. An empty list throws here.
            CAN_Protocol can_bus = (CAN_Protocol)config.CAN_Buses[0];
            List<CAN_DataChannel> filtered = new List<CAN_DataChannel>();
            String report = "";

            // The outer loop runs over sorted log ids, so the kept channels follow ascending log
            // id, not their old order. A channel that matches several log ids is added once, at
            // its first match.
            foreach (uint log_id in log_ids)
            {
                foreach (CAN_DataChannel channel in can_bus.rx_list)
                {
                    // The mask keeps bits 8 to 25 of the log id before shifting. For example,
                    // 0x18FEF100 masks to 0x00FEF100, which shifts to 0xFEF1 and matches a channel
                    // with id 0xFEF1.
                    if (channel.id == (log_id & 0x03FFFF00u) >> 8)
                    {
                        // A report line is added for every match, even when the channel was
                        // already kept.
                        report = report + channel.id.ToString("X") + " " + log_id.ToString("X") + " " + channel.Label + "\r\n";
                        if (!filtered.Contains(channel))
                            filtered.Add(channel);
                    }
                }
            }

            // The receive list is replaced outright. Channels with no matching log id are dropped,
            // and a log with no matches leaves the list empty.
            can_bus.rx_list = filtered;
            Logger.Log(Logger.TYPE.INFO, report);
        }

        /// <summary>
        /// Replaces any loaded configuration with a new SDM_330_Config_V2, refreshes the property,
        /// settings, file-status and data views, and marks it as synced with file. It then applies
        /// the comms options, updates the device caption and resets the progress bar, which
        /// re-enables the menus.
        /// </summary>
        private void barButton_connect_ItemClick(object sender, EventArgs e)
        {
            Valralio_Config = new SDM_330_Config_V2(0);

            Update_Config_Properties_from_Configuration();
            Update_Settings_from_Configuration();
            Update_Data_File_Status_Table();
            Update_Data_from_Configuration();
            ((Valralio_Config_V2)Valralio_Config).Update_Config_Status(Valralio_Config_V2.config_status.SYNCED_WITH_FILE);
            DEVICE_Comms.Set_Comms_Mode(Get_Comm_Options());
            Update_CAN_Status();
            UpdateProgressBar(0,100,0,"",Color.Blue,false);
        }

        /// <summary>
        /// Builds ten new Custom_Display_Message objects for the loaded configuration and shows
        /// them in a row-editing list inside a modal form. Nothing happens without a configuration.
        /// </summary>
        private void barMenu_read_device_Click(object sender, EventArgs e)
        {
            if (Valralio_Config != null)
            {
                List<object> messages = new List<object>();
                for (int i = 0; i < 10; i++ )
                {
                    Custom_Display_Message cdm = new Custom_Display_Message((Valralio_Config_V2)Valralio_Config);
                    messages.Add(cdm);
                }
                ValralioXtraForm f = new ValralioXtraForm();
                f.Text = "Custom Display Messages List";
                EditListControl list = new EditListControl(ref messages, f);
                list.allow_add_remove_items = true;
                list.Set_Add_Button_Action(null, "new page");
                list.Set_Remove_Button_Action(null, "delete page");

                list.edit_mode = EditListControl.ITEM_EDIT_MODE.row;
                list.can_change_edit_mode = false;
                list.allow_sorting = true;
                list.allow_grouping = false;
                list.allow_direct_type_filtering = false;
                list.edit_on_enter = true;
                list.edit_on_double_click = true;
                list.toggle_enable_with_rightclick = false;
                list.font_size_delta = 1;
                list.start_with_all_columns_hidden = true;
                list.Add_Visible_Column("Is Displayed");
                list.Add_Visible_Column("Custom Disp. Msg. Summary");

                f.Controls.Add(list);
                // ShowDialog blocks until the list form is closed.
                f.ShowDialog();
            }
        }

        private void barButton_profile_ItemClick(object sender, EventArgs e)
        {
        }

        private void barMenu_transfer_Click(object sender, EventArgs e)
        {
            DEVICE_Comms.Save_Screenshot();
        }

        /// <summary>
        /// Follows the designer disposal pattern: the components container is disposed only on an
        /// explicit Dispose, not from the finalizer path, and the base class is disposed in both
        /// cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
