using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Valralio.SDM_V2;
using Valralio.SDM_V2.COMMS;
using Valralio.SDM_V2.Display_Pages;
using Valralio.Shared;

namespace IxriTro
{
    /// <summary>
    /// The main window's state and the steps its menus, device transfers and page buttons share.
    /// </summary>
    public partial class SDM_Form : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>Path of the last configuration file saved.</summary>
        string config_filename;
        /// <summary>Index of the display page focused in the page list.</summary>
        int selected_page_index;
        /// <summary>Index of the tree's state icon, looked up once by name.</summary>
        int normal_icon_index;
        /// <summary>Milliseconds since the last realtime data arrived.</summary>
        int realtime_time;
        /// <summary>Milliseconds without realtime data after which the stream is stopped.</summary>
        int rt_timeout = 2000;
        /// <summary>Areas of the objects of the previewed page, in the page image's pixels, one per object.</summary>
        List<Rectangle> page_hotspots = new List<Rectangle>();
        /// <summary>Rows of the realtime stream grid.</summary>
        BindingList<object> realtime_grid_data = new BindingList<object>();
        bool dm;
        /// <summary>True once the realtime grid is bound to its rows.</summary>
        bool grid_inited;
        /// <summary>Folder of the per-device media library files.</summary>
        string media_libs_path;

        #region Configuration views

        /// <summary>Title, status bar and visible tabs follow the loaded configuration.</summary>
        private void Update_Config_Properties_from_Configuration()
        {
            Update_Window_Title();
            Set_Visible_Tab_Pages();
        }

        /// <summary>The configuration tree shows the loaded configuration's settings.</summary>
        private void Update_Settings_from_Configuration()
        {
            Data_Settings_Tree_List_Show_Valralio_Config();
        }

        /// <summary>
        /// Title and device status show where the configuration came from. The status table on the
        /// General tab gets a leaf for each item the device has (under a parent for each bus), and
        /// TreeListOperationPopulateRecursive fills in the configuration's summary (DATA1), the
        /// compared configuration's (DATA2) and the marks.
        /// </summary>
        private void Update_Data_File_Status_Table()
        {
            Update_Window_Title();
            Update_CAN_Status();
            Valralio_Config_V2 cfg = Valralio_Config as Valralio_Config_V2;
            DataTable rows = new DataTable();
            foreach (string field in new[] { "ID", "ParentID", "NAME", "DATA1", "DATA2" })
                rows.Columns.Add(field);
            rows.Columns.Add("CHANGED", typeof(bool));
            rows.Columns.Add("DIFFERENT", typeof(bool));
            if (cfg != null)
            {
                Add_Status_Rows(rows, null, ("Buffers", cfg.DEV_data_buffer_size > 0), ("Flags", cfg.DEV_flag_buffer_size > 0), ("CAN_Frames", cfg.DEV_notes));
                for (int bus = 0; bus < Math.Min(2, cfg.CAN_Buses.Count); bus++)
                    Add_Status_Rows(rows, "CAN_Bus_" + bus, ("CAN_Devices", true), ("Hardware", true), ("CAN_Tx_Frames", cfg.DEV_max_can_tx_msgs > 0), ("CAN_Rx_Frames", true));
                if (cfg.RS232_Buses.Count > 0)
                    Add_Status_Rows(rows, "RS232_Bus_0", ("Hardware", true), ("CAN_Rx_Frames", true));
                if (cfg.LIN_Buses.Count > 0)
                    Add_Status_Rows(rows, "LIN_Bus_0", ("Hardware", true), ("CAN_Rx_Frames", true));
                Add_Status_Rows(rows, "Configuration", ("Land_Classification", cfg.AN_Inputs.Count > 0), ("Tilt_Classification", cfg.DI_Inputs.Count > 0),
                    ("Frequency_Inputs", cfg.FREQ_Inputs.Count > 0), ("Output_Configuration", cfg.AUX_Outputs.Count > 0), ("LED_Outputs", cfg.LED_Outputs.Count > 0),
                    ("Internal_Timers", cfg.INT_Channels.Count > 0), ("USER_Bitfields", true), ("USER_Counters", true),
                    ("PRESERVED_Channels", cfg.DEV_max_preserved_channels > 0), ("MATH_Channels", true), ("MATH_2D_Tables", true),
                    ("MATH_3D_Tables", true), ("FLAGS_User", true), ("Tx_Frames", true), ("Tracks", cfg.DEV_has_gps_lap_timing));
            }
            treeList_Data_File_Status.DataSource = rows;
            treeList_Data_File_Status.NodesIterator.DoOperation(new TreeListOperationPopulateRecursive(cfg));
            foreach (DevExpress.XtraTreeList.Columns.TreeListColumn column in treeList_Data_File_Status.Columns)
                column.BestFit();
        }

        /// <summary>
        /// Adds a row for each leaf the device has, under a new parent row when parent is named
        /// (and some leaf is added).
        /// </summary>
        static void Add_Status_Rows(DataTable rows, string parent, params (string name, bool has)[] leaves)
        {
            string parent_id = "";
            if (parent != null)
            {
                if (!Array.Exists(leaves, leaf => leaf.has))
                    return;
                parent_id = rows.Rows.Count.ToString();
                rows.Rows.Add(parent_id, "", parent);
            }
            foreach (var leaf in leaves)
                if (leaf.has)
                    rows.Rows.Add(rows.Rows.Count.ToString(), parent_id, leaf.name);
        }

        /// <summary>Display pages and link options of the loaded configuration.</summary>
        private void Update_Data_from_Configuration()
        {
            Init_Config_Pages();
        }

        /// <summary>The realtime rows of an earlier configuration no longer apply.</summary>
        private void Update_Charts_from_Configuration()
        {
            list_realtime.Null_DataList();
            realtime_grid_data.Clear();
            grid_inited = false;
        }

        /// <summary>The display units last chosen, offered again at the next opening.</summary>
        UnitsPreferences units_preferences = new UnitsPreferences();

        /// <summary>
        /// Config, Display Units: the units chosen and finished with the panel's button set the
        /// loaded configuration's channels' display units, as an edit does.
        /// </summary>
        private void barConfigDisplayUnits_Event(object sender, ItemClickEventArgs e)
        {
            ValralioXtraForm form = new ValralioXtraForm { Text = "Display Units", AutoSize = true };
            MetricImperialUnitsSelection selection = new MetricImperialUnitsSelection(units_preferences);
            selection.Set_Action_Button("Apply");
            form.Controls.Add(selection);
            form.ShowDialog();
            if (selection.perform_button_action && ((Valralio_Config_V2)Valralio_Config).device_id.type != Valralio_Config_V2.DEVICE_TYPE.UNKNOWN)
            {
                Valralio_Config_V2.Apply_Display_Unit_Preferences_to_Config((Valralio_Config_V2)Valralio_Config, units_preferences);
                ((Valralio_Config_V2)Valralio_Config).Update_DataConfigStatus(Visual_Configuration.tree);
                ((Valralio_Config_V2)Valralio_Config).Update_Config_Status(Valralio_Config_V2.config_status.CHANGED);
            }
        }

        /// <summary>
        /// Clears the views of the current configuration and starts again from an empty one, as at
        /// the program's start. The callers ask about unsaved changes first.
        /// </summary>
        private void Close_Configuration_File()
        {
            if (realtime_timer.Enabled)
            {
                Stop_Realtime();
            }
            Pause_LiveView();
            Hide_Tab_Pages();

            Visual_Configuration.Clear_Filter();
            Visual_Configuration.tree.DataSource = null;
            Visual_Configuration.tree.ClearNodes();
            treeList_Data_File_Status.DataSource = null;
            edit_list.Null_DataList();
            page_preview.Image = null;
            page_hotspots = new List<Rectangle>();
            foreach (Control thumbnail in page_thumbnails.Controls)
            {
                ((PictureBox)thumbnail).Image = null;
            }

            Valralio_Config = null;
            Update_Window_Title();
            barStaticItem1.Caption = "";
            barStaticItem2.Caption = "";
            Valralio_Config = new Valralio.SDM_V2.Valralio_Config_V2();
        }

        /// <summary>
        /// Shows the configuration status (unchanged, changed, synced) in the status bar for a few
        /// seconds after it changes.
        /// </summary>
        private void Update_Status_Icon(string text)
        {
            string state = text;
            if (state == "" && Valralio_Config != null)
            {
                state = ((Valralio.SDM_V2.Valralio_Config_V2)Valralio_Config).CONFIG_STATUS.ToString();
            }
            if (state == Update_Status_Icon_last_state)
            {
                return;
            }
            Update_Status_Icon_last_state = state;
            barStatusText.Caption = state;

            Update_Status_Icon_elapsed_ms = 0;
            Update_Status_Icon_timer.Interval = 500;
            Update_Status_Icon_timer.Tick -= Update_Status_Icon_timer_Tick;
            Update_Status_Icon_timer.Tick += Update_Status_Icon_timer_Tick;
            Update_Status_Icon_timer.Start();
        }

        void Update_Status_Icon_timer_Tick(object sender, EventArgs e)
        {
            Update_Status_Icon_elapsed_ms += Update_Status_Icon_timer.Interval;
            if (Update_Status_Icon_elapsed_ms >= Update_Status_Icon_duration_ms)
            {
                Update_Status_Icon_timer.Stop();
                if (barStatusText.Caption == Update_Status_Icon_last_state)
                {
                    barStatusText.Caption = "";
                }
            }
        }

        /// <summary>A tip from the version changes list on the bar button named by the tag.</summary>
        private void Create_Version_Call_Out(string tag, string header, string content)
        {
            foreach (BarItem item in barManager1.Items)
            {
                if (item.Name == tag && item is BarButtonItem)
                {
                    SetTooltipForButton((BarButtonItem)item, header, content);
                }
            }
        }

        /// <summary>File, Export XML: the configuration as an XML file the user names.</summary>
        private void barButtonItem_Save_as_XML_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (Valralio_Config == null || ((Valralio_Config_V2)Valralio_Config).device_id.type == Valralio_Config_V2.DEVICE_TYPE.UNKNOWN)
            {
                MBox.ErrorMessage("STR_ERROR_NO_CONFIG", "STR_ERROR_NO_CONFIG1");
                return;
            }
            Valralio_Config_V2.Export_Configuration_To_XML_File((Valralio_Config_V2)Valralio_Config, null);
        }

        #endregion

        #region Links and device

        /// <summary>No device is known at the start; the status bar is cleared.</summary>
        private void Init_Comms_Options()
        {
            DEVICE_Comms.Reset_Detected_DeviceID();
            Clear_Comms_Progress();
        }

        /// <summary>The link toggles and the device status follow what the device link found.</summary>
        private void Refresh_Comms_Controls()
        {
            Update_About_Info();
            Update_CAN_Status();
        }

        private void Clear_Comms_Progress()
        {
            UpdateProgressBar(0, 100, 0, "", Color.Blue, false);
        }

        private void Change_Controls_on_Comms_Failure(bool failure)
        {
            if (failure)
            {
                UpdateProgressBar(0, 100, 0, "STR_COMMS_FAILURE", Color.Red, false);
            }
            Refresh_Comms_Controls();
        }

        /// <summary>
        /// The device clock is set from the PC clock when it is written. A PC clock earlier than this
        /// program's build was set back by hand: the user confirms it first. True stops the write.
        /// </summary>
        private bool Validate_Date_Time_Changed_by_User()
        {
            DateTime built = File.GetLastWriteTime(typeof(SDM_Form).Assembly.Location);
            if (DateTime.Now >= built)
            {
                return false;
            }
            return MBox.WarningQuestion("STR_WARNING", "STR_PC_DATE_TIME_CHANGED" + " " + DateTime.Now.ToString(), 1) != DialogResult.Yes;
        }

        private void Pause_LiveView()
        {
            liveViewTimer.Stop();
        }

        /// <summary>The realtime stream is stopped before the media flash is read and written.</summary>
        private void Prepare_Media_Update()
        {
            Stop_Realtime();
        }

        /// <summary>
        /// Downloads the log the device recorded and saves it as CSV where the user chooses.
        /// </summary>
        private void Label_Usb_Download_Log_Click(object sender, EventArgs e)
        {
            DEVICE_Comms.Set_Comms_Mode(Get_Comm_Options());
            if (DEVICE_Comms.Find_Device(UpdateProgressBar) != 0)
            {
                return;
            }
            Refresh_Comms_Controls();
            LogFileV2 log = new LogFileV2();
            if (log.Download_Log_from_Device(UpdateProgressBar) == null)
            {
                MBox.ErrorMessage("STR_DOWNLOAD_LOG", "STR_NO_LOG_ON_DEVICE");
            }
            else
            {
                log.Save_CSV(DEVICE_Comms.Get_DevId_Type() + " " + DEVICE_Comms.Get_DevId_Serial(), false, false, null);
            }
            Clear_Comms_Progress();
        }

        #endregion

        #region Help and program

        /// <summary>The program's name and version, in a box without a sound.</summary>
        private void Show_About_Box()
        {
            MBox.ShowMessage(strings.program_title, app_ver, 0, MessageBoxButtons.OK, MessageBoxIcon.Information, DevExpress.XtraEditors.MessageBeepSound.None);
        }

        private void Check_For_Updates()
        {
            P_Rib_Check_Ver_Click(this, null);
        }

        /// <summary>Shows the support page on the updates tab.</summary>
        private void ToggleActivity(bool show)
        {
            if (show)
            {
                Set_Support_Form_Contents();
                dataTabControl.SelectedTabPage = progress;
            }
        }

        /// <summary>The theme item shows the skin in use; its hint keeps the theme key.</summary>
        private void Change_Menu_language()
        {
            Change_Menu_bar_Characters("SetTheme", "Theme: " + defaultLookAndFeel.LookAndFeel.SkinName, barSetCityIntenseBlue.Caption);
        }

        private void barTheme_Event(object sender, ItemClickEventArgs e)
        {
            if (e.Item == barThemeIntenseBlueCity)
                Set_SDM_Theme("STR_THEME_INTENSE_BLUE_CITY");
            else if (e.Item == barThemeOfficeWhite)
                Set_SDM_Theme("STR_THEME_OFFICE_WHITE");
            else if (e.Item == barThemeOfficeBlue)
                Set_SDM_Theme("STR_THEME_OFFICE_BLUE");
            else if (e.Item == barThemeOfficeBlack)
                Set_SDM_Theme("STR_THEME_OFFICE_BLACK");
        }

        /// <summary>Tooltips without text are not shown.</summary>
        void DefaultTooltipController_BeforeShow(object sender, DevExpress.Utils.ToolTipControllerShowEventArgs e)
        {
            if (e.ToolTip != null)
            {
                e.ToolTip = e.ToolTip.Trim();
            }
        }

        #endregion

        #region Display pages

        private void Init_Display_Pages()
        {
            update_editlist();
        }

        private void Update_Display_Pages()
        {
            update_all_pages();
            edit_update();
        }

        /// <summary>
        /// Adds a page chosen from the device's page gallery. A click on an empty thumbnail asks
        /// first (ask_first).
        /// </summary>
        private void Add_Page(bool ask_first)
        {
            Valralio_Config_V2 cfg = (Valralio_Config_V2)Valralio_Config;
            if (cfg.Display_Pages.Count >= cfg.DEV_max_display_pages)
            {
                MBox.WarningMessage("STR_WARNING", "STR_MAX_PAGES_REACHED");
                return;
            }
            if (ask_first && MBox.Question("STR_ADD_PAGE", "STR_ADD_PAGE_QUESTION", 0) != DialogResult.Yes)
            {
                return;
            }

            int sel = Style_Gallery_Show();
            if (sel < 0 || sel >= cfg.Pages_Selection.Count)
            {
                return;
            }
            Add_Page_Copy((Display_Page_V2)cfg.Pages_Selection[sel]);
        }

        /// <summary>Appends a copy of the page, within the device's page and custom page limits.</summary>
        private void Add_Page_Copy(Display_Page_V2 source)
        {
            Valralio_Config_V2 cfg = (Valralio_Config_V2)Valralio_Config;
            if (cfg.Display_Pages.Count >= cfg.DEV_max_display_pages)
            {
                MBox.WarningMessage("STR_WARNING", "STR_MAX_PAGES_REACHED");
                return;
            }
            Display_Page_V2 page = new Display_Page_V2(cfg, source);
            if (page.is_custom && Mem_Compliance_Check())
            {
                MBox.WarningMessage("STR_WARNING", "STR_MAX_CUSTOM_PAGES_REACHED");
                return;
            }
            if (Dupe_Page_Check(page) && MBox.Question("STR_WARNING", "STR_PAGE_EXISTS_ADD_ANYWAY", 1) != DialogResult.Yes)
            {
                return;
            }

            cfg.Display_Pages.Add(page);
            page.requires_visual_update = true;
            cfg.Update_Config_Status(Valralio_Config_V2.config_status.CHANGED);
            update_editlist();
            select_index(cfg.Display_Pages.Count - 1);
        }

        private void Delete_Page()
        {
            Valralio_Config_V2 cfg = (Valralio_Config_V2)Valralio_Config;
            int idx = edit_list.Get_Focused_Row_Handle();
            if (idx < 0 || idx >= cfg.Display_Pages.Count)
            {
                return;
            }
            if (MBox.Question("STR_DELETE_PAGE", ((Display_Page_V2)cfg.Display_Pages[idx]).layout_description, 1) != DialogResult.Yes)
            {
                return;
            }
            cfg.Display_Pages.RemoveAt(idx);
            cfg.Update_Config_Status(Valralio_Config_V2.config_status.CHANGED);
            update_all_pages();
            update_editlist();
            if (cfg.Display_Pages.Count > 0)
            {
                select_index(Math.Min(idx, cfg.Display_Pages.Count - 1));
            }
        }

        private void Move_Page_Up()
        {
            Move_Page(-1);
        }

        private void Move_Page_Down()
        {
            Move_Page(1);
        }

        /// <summary>Swaps the focused page with its neighbour (step -1 above, +1 below).</summary>
        private void Move_Page(int step)
        {
            Valralio_Config_V2 cfg = (Valralio_Config_V2)Valralio_Config;
            int idx = edit_list.Get_Focused_Row_Handle();
            int other = idx + step;
            if (idx < 0 || idx >= cfg.Display_Pages.Count || other < 0 || other >= cfg.Display_Pages.Count)
            {
                return;
            }
            object page = cfg.Display_Pages[idx];
            cfg.Display_Pages[idx] = cfg.Display_Pages[other];
            cfg.Display_Pages[other] = page;
            cfg.Update_Config_Status(Valralio_Config_V2.config_status.CHANGED);
            update_all_pages();
            update_editlist();
            select_index(other);
        }

        private void Copy_Page()
        {
            Valralio_Config_V2 cfg = (Valralio_Config_V2)Valralio_Config;
            int idx = edit_list.Get_Focused_Row_Handle();
            if (idx < 0 || idx >= cfg.Display_Pages.Count)
            {
                return;
            }
            Add_Page_Copy((Display_Page_V2)cfg.Display_Pages[idx]);
        }

        /// <summary>Opens the layout editor on the focused custom page.</summary>
        private void Edit_Custom_Page()
        {
            int custom_idx;
            Display_Page_V2 page = Get_Custom_Page_At_Index(out custom_idx);
            if (page == null || !page.is_custom)
            {
                return;
            }
            // The editor is a panel that sets up the window it is hosted in.
            ValralioXtraForm host = new ValralioXtraForm();
            host.Text = page.layout_description;
            host.Size = new Size(Width - 50, Height - 50);
            CustomPageLayoutEditor editor = new CustomPageLayoutEditor(host, sharedImageCollection_24, page, custom_idx, selected_page_index);
            editor.Dock = DockStyle.Fill;
            host.Controls.Add(editor);
            host.ShowDialog(this);
            page.requires_visual_update = true;
            ((Valralio_Config_V2)Valralio_Config).Update_Config_Status(Valralio_Config_V2.config_status.CHANGED);
            edit_update();
        }

        /// <summary>A click on an object of the previewed page edits that object.</summary>
        private void Preview_Object_Select(MouseEventArgs e)
        {
            Image img = page_preview.Image;
            if (img == null || page_hotspots == null)
            {
                return;
            }
            // The preview zooms the page image into the box, keeping its aspect ratio.
            float scale = Math.Min((float)page_preview.ClientSize.Width / img.Width, (float)page_preview.ClientSize.Height / img.Height);
            float left = (page_preview.ClientSize.Width - img.Width * scale) / 2;
            float top = (page_preview.ClientSize.Height - img.Height * scale) / 2;
            Point p = new Point((int)((e.X - left) / scale), (int)((e.Y - top) / scale));
            for (int i = 0; i < page_hotspots.Count; i++)
            {
                if (page_hotspots[i].Contains(p))
                {
                    Edit_Object(i);
                    return;
                }
            }
        }

        #endregion

        #region Realtime grids

        /// <summary>The stream grid shows one row per data channel.</summary>
        private void Initialise_Realtime_Debug_Grid()
        {
            list_realtime.Null_DataList();
            realtime_grid_data.Clear();
            grid_inited = false;
            list_realtime.Clear_All_Lists();
            list_realtime.start_with_all_columns_hidden = true;
            list_realtime.font_size_delta = 1;
            list_realtime.Add_Visible_Column("Source");
            list_realtime.Add_Visible_Column("Label");
            list_realtime.Add_Visible_Column("Value");
            list_realtime.Add_Right_Aligned_Column("Value");
            list_realtime.Add_Visible_Column("Units");
        }

        /// <summary>The stream grid shows one row per CAN id.</summary>
        private void Initialise_Realtime_Can_Grid()
        {
            list_realtime.Null_DataList();
            realtime_grid_data.Clear();
            list_realtime.Clear_All_Lists();
            list_realtime.start_with_all_columns_hidden = true;
            list_realtime.font_size_delta = 1;
            list_realtime.Add_Visible_Column("ID");
            list_realtime.Add_FontStyle_Column("ID", FontStyle.Bold);
            list_realtime.Add_Visible_Column("DLC");
            list_realtime.Add_Visible_Column("B0");
            list_realtime.Add_Visible_Column("B1");
            list_realtime.Add_Visible_Column("B2");
            list_realtime.Add_Visible_Column("B3");
            list_realtime.Add_Visible_Column("B4");
            list_realtime.Add_Visible_Column("B5");
            list_realtime.Add_Visible_Column("B6");
            list_realtime.Add_Visible_Column("B7");
            list_realtime.Add_Visible_Column("TIME_INFO");
        }

        #endregion
    }
}
