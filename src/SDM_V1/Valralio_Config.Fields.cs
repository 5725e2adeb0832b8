/*
 * Declares the state the V1 device models share: identity, the configuration-memory map,
 * capability limits and object-typed item lists that readers cast back to their classes.
 * Get_V1_Configuration_From_File locates each block by its ADDR_ field, sizes it with Block_Size
 * and maps items to slots by list order, so the lists and addresses must agree with the device's
 * memory. The log header methods carry device_type, firmware version, log buffer size and Settings
 * values as 16-bit words.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Valralio.DataTypes_v1;

namespace Valralio.SDM_V1
{
    /// <summary>
    /// The device model's fields: what the device has (lists), what it can do (DEVICE_*), and
    /// where each block sits in its configuration memory (ADDR_*). The device models
    /// (SDM_100_Config ... PCA_2001_Config) fill them in their constructors.
    /// </summary>
    public partial class Valralio_Config
    {
        /// <summary>
        /// Create_Device_Model picks the model class by these numbers, with 101 and 102 as literals
        /// beside them; a file whose first high-byte-first word matches none of them is rejected.
        /// </summary>
        public const int DEVICE_TYPE_SDM301 = 301;
        public const int DEVICE_TYPE_SDM500GPS = 501;
        public const int DEVICE_TYPE_SDM550 = 550;
        public const int DEVICE_TYPE_VMU901 = 901;
        public const int DEVICE_TYPE_PCA2001 = 2001;

        // Values that mean "not set" (V2 starts its fields with them).
        public const int DEV_undefined_1 = -1;
        /// <summary>
        /// 0xFFFF is the largest ushort, so no index from 0 to 65534 can be mistaken for this
        /// marker.
        /// </summary>
        public const ushort DEV_undefined_chan_idx = 0xFFFF;
        public const ushort DEV_undefined_chan_ref_idx = 0xFFFF;

        /// <summary>
        /// Written to log header bytes 0 and 1 through a ushort cast; reading the header back hands
        /// that word out as _device_type and leaves this field alone.
        /// </summary>
        public int device_type;
        public string device_type_str = "";
        /// <summary>
        /// Get_V1_Configuration_From_File copies file bytes 4 to 7 into this array, so it must keep
        /// four bytes or the copy throws.
        /// </summary>
        public byte[] device_serial = new byte[4];
        public int firmwareversion2bytes;

        // Configuration memory map: start address of each block.
        public int ADDR_ACCEL_OFFSET_LAT, ADDR_ACCEL_OFFSET_LONG, ADDR_ACCEL_OFFSET_VERT;
        /// <summary>
        /// Block_Size scans every public int field whose name starts with ADDR_, except the
        /// ADDR_ENGINE_LOG_OFFSET ones, for the nearest larger address. Example: ADDR_ANALOGS 100
        /// and ADDR_DIGITALS 160 with nothing between give a 60-byte block, so 12 analog inputs get
        /// 5-byte slots. A new int field with this prefix becomes a boundary; one left at 0 never
        /// lies above a non-negative address and is ignored.
        /// </summary>
        public int ADDR_ALARMS_CUSTOM, ADDR_ANALOGS, ADDR_AUX;
        public int ADDR_CAN_RS232_MODES, ADDR_CAN_RX, ADDR_CAN_SETUP;
        /// <summary>
        /// The reader splits the ADDR_CAN_TX block evenly into DEVICE_max_can_tx_messages slots and
        /// takes 44 bytes from the start of each; a message whose enabled byte is 0 is dropped.
        /// </summary>
        public int ADDR_CAN_TX, ADDR_CHART_LABELS, ADDR_COMBUSTION_INTERNS;
        public int ADDR_CUSTOM_COLORS, ADDR_CUSTOM_LIN, ADDR_CUSTOM_RS232;
        public int ADDR_DIGITALS, ADDR_DISPLAY_DATA_REFR_FILT, ADDR_ECU_CAL_NAMES;
        public int ADDR_ENG_LOG_PARAMETERS, ADDR_FLAGS_CUSTOM, ADDR_FREQUENCY;
        /// <summary>
        /// ADDR_INTERNS is split into 128 equal slots indexed by device_idx; channels whose
        /// device_idx lies outside 0..127 keep their enabled value.
        /// </summary>
        public int ADDR_HS_ANALOGS, ADDR_INTERNS, ADDR_LEDS;
        public int ADDR_LOG_RATES_SETUP, ADDR_MATH_1D_TABLES, ADDR_MATH_2D_TABLES;
        public int ADDR_MATH_CHANNELS, ADDR_NOTES, ADDR_PAGE_NAMES;
        public int ADDR_PAGES_CONFIG, ADDR_PAGES_CUSTOM_CONFIG, ADDR_PAGES_LIST;
        public int ADDR_PAGES_TOTAL, ADDR_PARAMETER_LIMITS, ADDR_REVIEW_DATASETS;
        /// <summary>
        /// Setting i sits at ADDR_SETTINGS + 8*i, so setting 3 starts 24 bytes in; only its first
        /// two bytes are read, as a signed high-byte-first value.
        /// </summary>
        public int ADDR_REVIEW_GRAPH_FACTORS, ADDR_RS232_SETUP, ADDR_SETTINGS;
        public int ADDR_TRACK_DATA, ADDR_TRIGGER_SETUP;
        /// <summary>
        /// A file's image length must equal ADDR_SETTINGS_RANGE_END minus
        /// ADDR_SETTINGS_RANGE_START, and each block address becomes an image index by subtracting
        /// the start. The end also caps the last block in Block_Size.
        /// </summary>
        public int ADDR_SETTINGS_RANGE_START, ADDR_SETTINGS_RANGE_END, ADDR_FILE_DIRECTORY;
        public int ADDR_PERFORMANCE, ADDR_ENGINE_LOG, ADDR_INPUTS_CAL_DATA;
        public int ADDR_OPTIONS;
        // Offsets inside the engine log block.
        public int ADDR_ENGINE_LOG_OFFSET_ODO, ADDR_ENGINE_LOG_OFFSET_TRIP1, ADDR_ENGINE_LOG_OFFSET_TRIP2;
        public int ADDR_ENGINE_LOG_OFFSET_TRIP3, ADDR_ENGINE_LOG_OFFSET_TRIP4, ADDR_ENGINE_LOG_OFFSET_ENGHOUR;
        public int ADDR_ENGINE_LOG_OFFSET_DATETIME, ADDR_ENGINE_LOG_OFFSET_ALARMS_LOG, ADDR_ENGINE_LOG_OFFSET_ALARMS_LOG_IDX;
        public int ADDR_ENGINE_LOG_OFFSET_ALARMS_ACCU, ADDR_ENGINE_LOG_OFFSET_MAXMIN, ADDR_ENGINE_LOG_OFFSET_ACCU;

        /// <summary>
        /// DEVICE_settings_number caps how many Settings the reader fills; DEVICE_logbuffer_size
        /// goes to log header bytes 8 and 9 as a ushort, so only 0..65535 comes back unchanged.
        /// </summary>
        public int DEVICE_settings_number, DEVICE_logbuffer_size, DEVICE_logbuffer_empty_index;
        public int DEVICE_flagbuffer_size, DEVICE_display_channel_limits, DEVICE_display_gauge_labels;
        public int DEVICE_log_graph_factors, DEVICE_max_pages_number, DEVICE_max_custom_pages_number;
        public int DEVICE_max_objects_in_custom_page, DEVICE_bytes_per_custom_page, DEVICE_bytes_per_page_configuration;
        public int DEVICE_bytes_per_page_setting, DEVICE_review_datasets_number, DEVICE_max_can_rx_items;
        /// <summary>
        /// With DEVICE_max_can_tx_messages at 0 the reader skips the transmit block, which also
        /// keeps it from dividing by zero.
        /// </summary>
        public int DEVICE_max_can_tx_messages, DEVICE_max_rs232_rx_items, DEVICE_max_lin_rx_items;
        public int DEVICE_display_type, DEVICE_max_log_rate;
        public uint DEVICE_alarms_log_cnt, DEVICE_alarms_log_accu, DEVICE_logging_files_capacity;
        public ulong DEVICE_logging_memory_size;
        public Size DEVICE_screen_size;
        public bool DEVICE_COMBUSTION_Channels, DEVICE_Engine_Log, DEVICE_Laps_Log;
        public bool DEVICE_Performance_Log, DEVICE_gps_laptiming_capable, DEVICE_has_display_data_filter;
        public bool DEVICE_has_media_memory, DEVICE_has_shift_leds, DEVICE_has_variable_data_display_rates;
        public bool DEVICE_onscreen_log_review_capable, DEVICE_realtime_clock_available, DEVICE_realtime_layout_edit;
        public bool DEVICE_receive_simulation_channels, DEVICE_stream_realtime_channels, DEVICE_upgrade_options_available;
        public bool DEVICE_variable_logging;

        /// <summary>
        /// Elements must be Valralio_Device_Setting. Index i ties to image slot ADDR_SETTINGS + 8*i
        /// and to log header bytes 16+2i, and Search_For_Setting returns the first matching
        /// description, so order and duplicates matter.
        /// </summary>
        public List<object> Settings = new List<object>();
        /// <summary>
        /// Elements must be Display_Page; Initialise_Display_Pages copies each non-clickable page
        /// after index 0 into Display_Pages.
        /// </summary>
        public List<object> Pages_Selection = new List<object>();
        public List<object> Display_Pages = new List<object>();
        /// <summary>
        /// Elements must be CAN_Protocol; an enabled transmit message joins the last bus whose
        /// hardware.CAN_Port equals its port.
        /// </summary>
        public List<object> CAN_Buses = new List<object>();
        public List<object> RS232_Buses = new List<object>();
        public List<object> LIN_Buses = new List<object>();
        /// <summary>
        /// AN_Inputs, DI_Inputs and FREQ_Inputs hold Data_Item; Read_Enable_Bytes shares each block
        /// evenly among them and leaves an empty list's block unread.
        /// </summary>
        public List<object> AN_Inputs = new List<object>();
        public List<object> HS_AN_Inputs = new List<object>();
        public List<object> DI_Inputs = new List<object>();
        public List<object> FREQ_Inputs = new List<object>();
        public List<object> AUX_Outputs = new List<object>();
        public List<object> LED_Outputs = new List<object>();
        public List<object> INT_Channels = new List<object>();
        public List<object> COMBUSTION_Channels = new List<object>();
        public List<object> INT_Flags = new List<object>();
        public List<object> FLAGS_Custom = new List<object>();
        public List<object> ALARMS_Custom = new List<object>();
        /// <summary>
        /// Elements must be MATH_Channel, read as consecutive 48-byte records in list order.
        /// </summary>
        public List<object> MATH_Channels = new List<object>();
        public List<object> ENG_LOG_Parameters = new List<object>();
        /// <summary>
        /// Elements are Data_Item; a previous_idx of 9999 counts as unmarked, and
        /// Mode_Chan_Assign_Default marks the first item when all are.
        /// </summary>
        public List<object> LogBuffer = new List<object>();
        public List<object> FlagBuffer = new List<object>();
        public List<char[]> Notes = new List<char[]>();
        public List<CustomColorValue> CustomColors = new List<CustomColorValue>();
        public TRIGGER_Setup TRIGGER_setup = new TRIGGER_Setup();

        // Comma-separated choice lists of display page settings. The first commit lacks their
        // values, so each is its own name.
        public static string ButtonCANTX_MSG_Names = "ButtonCANTX_MSG_Names";
        /// <summary>
        /// Static fields rather than constants, so they can be reassigned at run time and each use
        /// reads the current value.
        /// </summary>
        public static string SDM300500_Icons_Names = "SDM300500_Icons_Names";
        public static string SDM700_Icons_Names = "SDM700_Icons_Names";

        // Names used by the device models; the first commit lacks their values, so each is its
        // own name.
        protected const string STR_ActiveHigh_2seconds = "STR_ActiveHigh_2seconds";
        /// <summary>
        /// Protected, so only Valralio_Config and the model classes derived from it can use these
        /// names.
        /// </summary>
        protected const string STR_ActiveLow_2seconds = "STR_ActiveLow_2seconds";
        protected const string STR_AddMultiPages = "STR_AddMultiPages";
        protected const string STR_Air_Fuel_Ratio = "STR_Air_Fuel_Ratio";
        protected const string STR_Color_2 = "STR_Color_2";
        protected const string STR_COMPARISON_STOPWATCH = "STR_COMPARISON_STOPWATCH";
        protected const string STR_COMPARISON_STOPWATCH_ResetFirst_WithoutLink = "STR_COMPARISON_STOPWATCH_ResetFirst_WithoutLink";
        protected const string STR_Display = "STR_Display";
        protected const string STR_Display_G_Grid_Maximum = "STR_Display_G_Grid_Maximum";
        protected const string STR_DisplaySetting_AlwaysAvailable = "STR_DisplaySetting_AlwaysAvailable";
        protected const string STR_DisplaySetting_Colour = "STR_DisplaySetting_Colour";
        protected const string STR_DisplaySetting_HorizontalFactor = "STR_DisplaySetting_HorizontalFactor";
        protected const string STR_DisplaySetting_HorizontalOffset = "STR_DisplaySetting_HorizontalOffset";
        protected const string STR_DisplaySetting_NewWindow = "STR_DisplaySetting_NewWindow";
        protected const string STR_DisplaySetting_Orientation = "STR_DisplaySetting_Orientation";
        protected const string STR_DisplaySetting_ShowIcon = "STR_DisplaySetting_ShowIcon";
        protected const string STR_DisplaySetting_Triggered_By = "STR_DisplaySetting_Triggered_By";
        protected const string STR_DisplaySetting_Triggered_By_INFO = "STR_DisplaySetting_Triggered_By_INFO";
        protected const string STR_DisplaySetting_VerticalFactor = "STR_DisplaySetting_VerticalFactor";
        protected const string STR_DisplaySetting_VerticalOffset = "STR_DisplaySetting_VerticalOffset";
        protected const string STR_DisplaySetting_X_Diameter_Percent = "STR_DisplaySetting_X_Diameter_Percent";
        protected const string STR_DisplaySetting_X_MaximumValue = "STR_DisplaySetting_X_MaximumValue";
        protected const string STR_DisplaySetting_X_Offset_Percent = "STR_DisplaySetting_X_Offset_Percent";
        protected const string STR_DisplaySetting_X_Peak_Minimum = "STR_DisplaySetting_X_Peak_Minimum";
        protected const string STR_DisplaySetting_Y_Diameter_Percent = "STR_DisplaySetting_Y_Diameter_Percent";
        protected const string STR_DisplaySetting_Y_MaximumValue = "STR_DisplaySetting_Y_MaximumValue";
        protected const string STR_DisplaySetting_Y_Offset_Percent = "STR_DisplaySetting_Y_Offset_Percent";
        protected const string STR_DisplaySetting_Y_Peak_Minimum = "STR_DisplaySetting_Y_Peak_Minimum";
        protected const string STR_EchannelSelect_Engine = "STR_EchannelSelect_Engine";
        protected const string STR_Echcase_ECU = "STR_Echcase_ECU";
        protected const string STR_EmptyPage = "STR_EmptyPage";
        protected const string STR_EngineParameter_ECU = "STR_EngineParameter_ECU";
        protected const string STR_GaugeLine = "STR_GaugeLine";
        protected const string STR_GForceCircle = "STR_GForceCircle";
        protected const string STR_GraphType_Line = "STR_GraphType_Line";
        protected const string STR_HorizontalOffsetMain = "STR_HorizontalOffsetMain";
        protected const string STR_Info = "STR_Info";
        protected const string STR_Info_DISPLAY_SCREEN_MAIN_ADD_MULTPAGE = "STR_Info_DISPLAY_SCREEN_MAIN_ADD_MULTPAGE";
        protected const string STR_Info_DISPLAY_SCREEN_MAIN_AFR = "STR_Info_DISPLAY_SCREEN_MAIN_AFR";
        protected const string STR_Info_DISPLAY_SCREEN_MAIN_COMPARISON_STOPWATCH = "STR_Info_DISPLAY_SCREEN_MAIN_COMPARISON_STOPWATCH";
        protected const string STR_Info_DISPLAY_SCREEN_MAIN_COMPARISON_STOPWATCH_RESET_FIRST_WITHOUT_LINK = "STR_Info_DISPLAY_SCREEN_MAIN_COMPARISON_STOPWATCH_RESET_FIRST_WITHOUT_LINK";
        protected const string STR_Info_DISPLAY_SCREEN_MAIN_ENG_PARAM_ECU = "STR_Info_DISPLAY_SCREEN_MAIN_ENG_PARAM_ECU";
        protected const string STR_Info_DISPLAY_SCREEN_MAIN_GAUGE_LINE = "STR_Info_DISPLAY_SCREEN_MAIN_GAUGE_LINE";
        protected const string STR_Info_DISPLAY_SCREEN_MAIN_MULTI_GAUGE = "STR_Info_DISPLAY_SCREEN_MAIN_MULTI_GAUGE";
        protected const string STR_Info_DISPLAY_SCREEN_MAIN_SCREEN_ORIGIN = "STR_Info_DISPLAY_SCREEN_MAIN_SCREEN_ORIGIN";
        protected const string STR_Info_DISPLAY_SCREEN_MAIN_TRIP_PAGE = "STR_Info_DISPLAY_SCREEN_MAIN_TRIP_PAGE";
        protected const string STR_Info_DISPLAY_SCREEN_MAIN_TWOVALUES_GRAPH = "STR_Info_DISPLAY_SCREEN_MAIN_TWOVALUES_GRAPH";
        protected const string STR_Info_DISPLAY_SCREEN_OVERLAY_GFORCE = "STR_Info_DISPLAY_SCREEN_OVERLAY_GFORCE";
        protected const string STR_Info_DISPLAY_SCREEN_OVERLAY_LINE_GRAPH = "STR_Info_DISPLAY_SCREEN_OVERLAY_LINE_GRAPH";
        protected const string STR_Info_DISPLAY_SCREEN_OVERLAY_TRIP_BAR = "STR_Info_DISPLAY_SCREEN_OVERLAY_TRIP_BAR";
        protected const string STR_mode_secmini_shift_gauge = "STR_mode_secmini_shift_gauge";
        protected const string STR_mode_secmini_shift_tacho = "STR_mode_secmini_shift_tacho";
        protected const string STR_MultipleGauge = "STR_MultipleGauge";
        protected const string STR_Option = "STR_Option";
        protected const string STR_Plus_Overlay = "STR_Plus_Overlay";
        protected const string STR_Preset_Display_Updated_Info = "STR_Preset_Display_Updated_Info";
        protected const string STR_ScreenOrientation = "STR_ScreenOrientation";
        protected const string STR_Trip = "STR_Trip";
        protected const string STR_TwoValues_Graph = "STR_TwoValues_Graph";
        protected const string STR_TX_msg_destination = "STR_TX_msg_destination";
        protected const string STR_Type = "STR_Type";
    }
}
