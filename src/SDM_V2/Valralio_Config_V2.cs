/*
 * Static helpers give the rest of the program one entry point that accepts a configuration of
 * unknown type. Each helper tests the object against a concrete configuration class, casts it, and
 * reads or writes high-speed analog inputs, trigger setup, device settings or the log buffer
 * layout. Any other type, or null, gets a neutral default such as 0, false, an empty string or
 * null. Both overloads of `Compile_Configuration` live here too; the one without arguments runs a
 * fixed sequence of compile steps. The instance fields hold device limits and capability flags,
 * all starting at false, 0 or an undefined marker.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using FTD2XX_NET;
using DevExpress.XtraGrid.Views.BandedGrid;

namespace Valralio.SDM_V2
{
    public partial class Valralio_Config_V2
    {
        /// <summary>
        /// These texts are listed by position, so inserting an entry shifts every later index. The
        /// alarms log names its 22 built-in alarms from here; those without a text read
        /// "UNAVAILABLE", as the log calls an alarm it has no name for.
        /// </summary>
        public static string[] BUILTIN_ALARM_TYPES = new string[] { "<none>", "ABS States Alarm", "Shift Light", "Map Selections", "<separator>", "On High Speed Log", "Virtual Log Trigger On", "User Buffer Data Available", "On Calculated Channel" }
            .Concat(Enumerable.Repeat("UNAVAILABLE", 13)).ToArray();
        /// <summary>
        /// Both last-id fields start at the shared undefined channel index, so nothing is assigned
        /// until a real id is stored here.
        /// </summary>
        public ushort last_u_id = Valralio.SDM_V1.Valralio_Config.DEV_undefined_chan_idx;
        public ushort last_f_id = Valralio.SDM_V1.Valralio_Config.DEV_undefined_chan_idx;
        /// <summary>
        /// These are plain byte values, 0x1 for normal communication and 0x3 for firmware updates;
        /// the code shown never reads them, so their meaning is not established here.
        /// </summary>
        public byte supported_coms = 0x1;
        public byte firmware_update_coms = 0x3;
        public Valralio_Config_V2 compare_config;
        /// <summary>
        /// The form, the image collection, the status callback and `status_text` are static, so
        /// every configuration instance in the process shares one of each.
        /// </summary>
        public static Form parent_application_form;
        private static DevExpress.Utils.SharedImageCollection shared_images;
        public config_status CONFIG_STATUS;
        /// <summary>
        /// Callers assign a delegate that receives status text; it is static, so assigning it again
        /// replaces the previous listener for every instance.
        /// </summary>
        public static Action<string> Status_Change_Callback;
        internal bool config_flag = false;
        protected Valralio.SDM_V2.DataTypes.INTERN_Channel builtinalarms1;
        protected Valralio.SDM_V2.DataTypes.INTERN_Channel builtinalarms2;
        protected Valralio.SDM_V2.DataTypes.INTERN_Channel uflags1;
        protected Valralio.SDM_V2.DataTypes.INTERN_Channel uflags2;
        protected Valralio.SDM_V2.DataTypes.INTERN_Channel uflags3;
        protected Valralio.SDM_V2.DataTypes.INTERN_Channel uflags4;

        /// <summary>
        /// The DEV_ fields describe device limits and features. The counts start at 0 and the flags
        /// at false until something assigns them.
        /// </summary>
        public uint DEV_config_max_size = 0;
        public static readonly ushort DEV_undefined_chan_ref_idx = Valralio.SDM_V1.Valralio_Config.DEV_undefined_chan_ref_idx;

        public ushort DEV_data_buffer_size = 0;
        public ushort DEV_flag_buffer_size = 0;
        public ushort DEV_max_can_rx_channels = 0;
        public ushort DEV_max_can_tx_msgs = 0;
        public ushort DEV_max_rs232_rx_channels = 0;
        public ushort DEV_max_lin_rx_channels = 0;
        public ushort DEV_internal_channel_positions = 0;
        
        public bool DEV_channel_lo_hi_colors = false;
        public bool DEV_channel_units = false;
        public bool DEV_channel_gauge_min_max = false;
        public bool DEV_channel_log_review_factors = false;
        public bool DEV_channel_variable_display_refresh = false;
        public bool DEV_channel_display_filter = false;

        public SCREEN_TYPE DEV_screen_type = SCREEN_TYPE.MONOCHROME;
        public bool DEV_has_media_memory = false;
        public ushort DEV_max_display_pages = 0;
        public ushort DEV_max_custom_pages = 0;
        public ushort DEV_max_objects_in_custom_page = 0;
        public bool DEV_realtime_layout_edit = false;
        public int DEV_max_custom_strings = 0;

        public bool DEV_channel_variable_log_rates = false;
        /// <summary>
        /// Capacity fields start at the V1 undefined marker, not at 0, so an unknown capacity is
        /// kept apart from a real zero.
        /// </summary>
        public int DEV_log_memory_size = Valralio.SDM_V1.Valralio_Config.DEV_undefined_1;
        public int DEV_log_files_capacity = Valralio.SDM_V1.Valralio_Config.DEV_undefined_1;
        public bool DEV_notes = false;
        protected int DEV_notes_max_lines = 0;

        public bool DEV_has_upgrade_options = false;
        public bool DEV_has_realtime_clock = false;
        public bool DEV_can_calibrate_imu = false;
        public bool DEV_has_gps_lap_timing = false;
        public bool DEV_has_onscreen_log_review = false;
        public bool DEV_has_performance_log = false;
        public bool DEV_has_laps_log = false;
        public bool DEV_has_shift_leds = false;
        public bool DEV_can_receive_simulated_channels = false;
        public bool DEV_has_combustion_channels = false;

        public bool DEV_can_transmit_on_can1 = false;
        public bool DEV_can_transmit_on_can2 = false;
        protected int DEV_max_number_of_tracks = 0;
        public int DEV_max_can_devices_list = Valralio.SDM_V1.Valralio_Config.DEV_undefined_1;
        protected int DEV_max_actions = 0;
        protected int DEV_max_math_channels = 0;
        protected int DEV_max_math_tables_2d = 0;
        protected int DEV_max_math_tables_3d = 0;
        protected int DEV_max_user_flags = 0;
        protected int DEV_max_bitfields = 0;
        protected int DEV_max_user_counters = 0;
        public int DEV_max_preserved_channels = Valralio.SDM_V1.Valralio_Config.DEV_undefined_1;
        public int DEV_max_engine_log_items = Valralio.SDM_V1.Valralio_Config.DEV_undefined_1;

        public bool DEV_can_update_gps_fw = false;
        public bool DEV_can_update_usb_fw = false;
        public bool DEV_password_protection = false;
        public bool DEV_realtime_channels = false;
        public bool DEV_can1_stream = false;
        public bool DEV_can2_stream = false;
        public bool DEV_rs232_stream = false;
        public bool DEV_lin_stream = false;
        public bool DEV_GPS_stream = false;
        public bool DEV_debug_stream = false;
        public ushort DEV_min_firmware_version = 0;
        public ushort DEV_latest_USB_fw_version = 0;
        public ushort DEV_latest_GPS_fw_version = 0;
        public ushort DEV_latest_WIFI_fw_version = 0;
        protected List<string> device_options_names = new List<string>();
        protected List<ushort> device_options_masks = new List<ushort>();
        /// <summary>
        /// Win32 SendMessage imported from user32.dll, declared with a bool wParam and an int
        /// lParam.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern int SendMessage(IntPtr hWnd, int wMsg, bool wParam, int lParam);

        /// <summary>
        /// The static status text is shared across all instances, like the callback above.
        /// </summary>
        private static string status_text = "";
        private DevExpress.XtraTreeList.TreeList channels_tree;
        
        /// <summary>
        /// The out flag is set to false before any type test, so every return path leaves it
        /// assigned; on every path shown the method returns false.
        /// </summary>
        public static bool Is_Valve_Lift_Setup(object config, out bool is_signal_inverted)
        {
            is_signal_inverted = false;

            if (config != null)
            {
                if (config is Valralio.SDM_V1.Valralio_Config)
                {
                    return false;
                }
            }

            return false;
        }

        /// <summary>
        /// Counts every V1 high-speed analog input, used or not; null or any other type yields 0.
        /// </summary>
        public static int Get_HSAN_Inputs_Count(object config)
        {
            if (config != null)
            {
                if (config is Valralio.SDM_V1.Valralio_Config)
                {
                    return ((Valralio.SDM_V1.Valralio_Config)config).HS_AN_Inputs.Count;
                }
            }

            return 0;
        }

        /// <summary>
        /// Counts only the V1 inputs whose data source is not the unused value. A V2 configuration
        /// and any other type both return 0.
        /// </summary>
        public static int Get_Enabled_HSAN_Inputs_Count(object config)
        {
            if (config != null)
            {
                if(config is Valralio.SDM_V1.Valralio_Config)
                {
                    int num_inputs = 0;

                    for (int i = 0; i < ((Valralio.SDM_V1.Valralio_Config)config).HS_AN_Inputs.Count; i++)
                    {                        
                        // A data source equal to the unused value marks an empty slot. For
                        // example, sources [unused, X, unused] give a count of 1.
                        if (((Valralio.DataTypes_v1.HS_ANALOG_Input)((Valralio.SDM_V1.Valralio_Config)config).HS_AN_Inputs[i]).data_source != (byte)DataTypes.HS_ANALOG_Input.HS_DATA_SOURCE.hs_ai_data_src_unused)
                        {
                            num_inputs++;
                        }
                    }

                    return num_inputs;
                }
                else if(config is Valralio.SDM_V2.Valralio_Config_V2)
                {
                    return 0;
                }
            }

            return 0;
        }

        /// <summary>
        /// Every out value gets a default first: zeros, the combustion function and empty strings.
        /// These defaults are returned unchanged when the config is not V1 or the index is out of
        /// range.
        /// </summary>
        public static void Get_HSAN_Properties(object config, int input_idx, out int input_no, out int cylinder, out DataTypes.HS_ANALOG_Input.HS_DATA_SOURCE source, out DataTypes.HS_ANALOG_Input.HS_DATA_FUNCTION function, out string units, out string format)
        {
            input_no = 0;

            cylinder = 0;

            source = default(DataTypes.HS_ANALOG_Input.HS_DATA_SOURCE);

            function = DataTypes.HS_ANALOG_Input.HS_DATA_FUNCTION.combustion;

            units = "";

            format = "";

            if(config != null)
            {
                if (config is Valralio.SDM_V1.Valralio_Config)
                {
                    // The index is bounds-checked against the input list before any cast, so a
                    // negative or too-large index falls back to the defaults instead of throwing.
                    if (input_idx >= 0 && input_idx < ((Valralio.SDM_V1.Valralio_Config)config).HS_AN_Inputs.Count)
                    {
                        input_no = ((Valralio.DataTypes_v1.HS_ANALOG_Input)((Valralio.SDM_V1.Valralio_Config)config).HS_AN_Inputs[input_idx]).INPUT_NO;

                        cylinder = ((Valralio.DataTypes_v1.HS_ANALOG_Input)((Valralio.SDM_V1.Valralio_Config)config).HS_AN_Inputs[input_idx]).cylinder;

                        source = (DataTypes.HS_ANALOG_Input.HS_DATA_SOURCE)((Valralio.DataTypes_v1.HS_ANALOG_Input)((Valralio.SDM_V1.Valralio_Config)config).HS_AN_Inputs[input_idx]).data_source;

                        function = (DataTypes.HS_ANALOG_Input.HS_DATA_FUNCTION)((Valralio.DataTypes_v1.HS_ANALOG_Input)((Valralio.SDM_V1.Valralio_Config)config).HS_AN_Inputs[input_idx]).data_function;

                        // The units text and the format come from the input's internal and display
                        // units through the V1 data item helpers.
                        units = Valralio.DataTypes_v1.Data_Item.Display_Units(((Valralio.DataTypes_v1.HS_ANALOG_Input)((Valralio.SDM_V1.Valralio_Config)config).HS_AN_Inputs[input_idx]).internal_units, ((Valralio.DataTypes_v1.HS_ANALOG_Input)((Valralio.SDM_V1.Valralio_Config)config).HS_AN_Inputs[input_idx]).display_units);
                        
                        format = Valralio.DataTypes_v1.Data_Item.Display_Format(((Valralio.DataTypes_v1.HS_ANALOG_Input)((Valralio.SDM_V1.Valralio_Config)config).HS_AN_Inputs[input_idx]).internal_units, ((Valralio.DataTypes_v1.HS_ANALOG_Input)((Valralio.SDM_V1.Valralio_Config)config).HS_AN_Inputs[input_idx]).display_units);
                    }
                }
            }
        }
                
        /// <summary>
        /// The outputs start at neutral values (multipliers and divisor 1, offset 0), so a caller
        /// that gets no match can still apply them without changing a value.
        /// </summary>
        public static void Get_HSAN_ConversionProperties(object config, int input_idx, out DataTypes.HS_ANALOG_Input.HS_DATA_FUNCTION function, out double final_multiplier, out double multiplier, out double divisor, out short offset, out int adc_bit_multiplier)
        {
            final_multiplier = 1;

            multiplier = 1;

            divisor = 1;

            adc_bit_multiplier = 1;

            offset = 0;

            function = DataTypes.HS_ANALOG_Input.HS_DATA_FUNCTION.combustion;

            if (config != null)
            {
                if (config is Valralio.SDM_V1.Valralio_Config)
                {
                    if (input_idx >= 0 && input_idx < ((Valralio.SDM_V1.Valralio_Config)config).HS_AN_Inputs.Count)
                    {
                        multiplier = ((Valralio.DataTypes_v1.HS_ANALOG_Input)((Valralio.SDM_V1.Valralio_Config)config).HS_AN_Inputs[input_idx]).multiplier;

                        // The final multiplier starts as the raw multiplier and is then scaled by
                        // the internal unit below, while `multiplier` keeps the raw value.
                        final_multiplier = multiplier;

                        divisor = ((Valralio.DataTypes_v1.HS_ANALOG_Input)((Valralio.SDM_V1.Valralio_Config)config).HS_AN_Inputs[input_idx]).divisor;

                        adc_bit_multiplier = ((Valralio.DataTypes_v1.HS_ANALOG_Input)((Valralio.SDM_V1.Valralio_Config)config).HS_AN_Inputs[input_idx]).adc_bit_multiplier;

                        offset = ((Valralio.DataTypes_v1.HS_ANALOG_Input)((Valralio.SDM_V1.Valralio_Config)config).HS_AN_Inputs[input_idx]).offset;

                        // The unit scale is folded into the final multiplier. For example, a
                        // multiplier of 2 with PRESSUREx1mbar gives 0.002, and with COUNTx01 gives
                        // 0.2. COUNTx1 leaves it unchanged.
                        switch ((Valralio.Domain._UNITS.IntUnitsV1)((Valralio.DataTypes_v1.HS_ANALOG_Input)((Valralio.SDM_V1.Valralio_Config)config).HS_AN_Inputs[input_idx]).internal_units)
                        {
                            case Valralio.Domain._UNITS.IntUnitsV1.PRESSUREx1mbar:
                                final_multiplier = final_multiplier * 0.001;
                                break;
                            case Valralio.Domain._UNITS.IntUnitsV1.PRESSUREx1kPa:
                                final_multiplier = final_multiplier * 0.01;
                                break;
                            case Valralio.Domain._UNITS.IntUnitsV1.COUNTx1:
                                break;
                            case Valralio.Domain._UNITS.IntUnitsV1.COUNTx01:
                                final_multiplier = final_multiplier * 0.1;
                                break;
                            case Valralio.Domain._UNITS.IntUnitsV1.COUNTx001:
                                final_multiplier = final_multiplier * 0.01;
                                break;
                            case Valralio.Domain._UNITS.IntUnitsV1.COUNTx0001:
                                final_multiplier = final_multiplier * 0.001;
                                break;
                            // Any unit not listed, including PRESSUREx1kPa's own 0.01, gets the
                            // 0.01 scale.
                            default:
                                final_multiplier = final_multiplier * 0.01;
                                break;
                        }
                        
                        function = (DataTypes.HS_ANALOG_Input.HS_DATA_FUNCTION)((Valralio.DataTypes_v1.HS_ANALOG_Input)((Valralio.SDM_V1.Valralio_Config)config).HS_AN_Inputs[input_idx]).data_function;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the stored crank offset of one V1 input, or 0 when the config is not V1 or the
        /// index is out of range.
        /// </summary>
        public static ushort Get_HSAN_CrankOffset(object config, int input_idx)
        {
            if (config != null)
            {
                if (config is Valralio.SDM_V1.Valralio_Config)
                {
                    if (input_idx >= 0 && input_idx < ((Valralio.SDM_V1.Valralio_Config)config).HS_AN_Inputs.Count)
                    {
                        return ((Valralio.DataTypes_v1.HS_ANALOG_Input)((Valralio.SDM_V1.Valralio_Config)config).HS_AN_Inputs[input_idx]).crankoffset;
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// Reads the post-trigger correction from the V1 trigger setup; any other type gives 0.
        /// </summary>
        public static short Get_Trigger_Angle_Correction(object config)
        {
            if (config != null)
            {
                if(config is Valralio.SDM_V1.Valralio_Config)
                {
                    return ((Valralio.SDM_V1.Valralio_Config)config).TRIGGER_setup.post_trigger_correction;
                }
            }

            return 0;
        }

        /// <summary>
        /// The get and set helpers for the fix status work only on a V1 trigger setup. For other
        /// types the getter returns 0 and the setter does nothing.
        /// </summary>
        public static byte Get_Trigger_Fix_Status(object config)
        {
            if (config != null)
            {
                if (config is Valralio.SDM_V1.Valralio_Config)
                {
                    return ((Valralio.SDM_V1.Valralio_Config)config).TRIGGER_setup.fix_status;
                }
            }

            return 0;
        }

        public static void Set_Trigger_Fix_Status(object config, byte new_fix_status)
        {
            if (config != null)
            {
                if (config is Valralio.SDM_V1.Valralio_Config)
                {
                    ((Valralio.SDM_V1.Valralio_Config)config).TRIGGER_setup.fix_status = new_fix_status;
                }
            }
        }

        /// <summary>
        /// Turns the stored crank offset into a real value by dividing it by the trigger offset
        /// resolution in double arithmetic. For example, 450 with a resolution of 10 gives 45.0.
        /// Because the divisor is a double, a zero resolution yields infinity or NaN rather than an
        /// exception.
        /// </summary>
        public static double Get_Crank_Offset(object config)
        {
            if (config != null)
            {
                if (config is Valralio.SDM_V1.Valralio_Config)
                {
                    return ((Valralio.SDM_V1.Valralio_Config)config).TRIGGER_setup.crank_offset / (double)((Valralio.SDM_V1.Valralio_Config)config).TRIGGER_setup.trigger_offset_resolution;
                }
            }

            return 0;
        }

        /// <summary>
        /// Rescales one input's divisor by multiply_with / divide_with. The multiply runs before
        /// the divide, so a divisor of 5 with (3, 2) becomes 15 and then 7.5, or 7 if the divisor
        /// field is integral.
        /// </summary>
        public static void HSAN_Modify_Divisor(object config, int input_idx, short multiply_with, short divide_with)
        {
            if (config != null)
            {
                if (config is Valralio.SDM_V1.Valralio_Config)
                {
                    if (input_idx >= 0 && input_idx < ((Valralio.SDM_V1.Valralio_Config)config).HS_AN_Inputs.Count)
                    {
                        ((Valralio.DataTypes_v1.HS_ANALOG_Input)((Valralio.SDM_V1.Valralio_Config)config).HS_AN_Inputs[input_idx]).divisor *= multiply_with;

                        ((Valralio.DataTypes_v1.HS_ANALOG_Input)((Valralio.SDM_V1.Valralio_Config)config).HS_AN_Inputs[input_idx]).divisor /= divide_with;
                    }
                }
            }
        }
                
        /// <summary>
        /// Walks from input_idx to the end of the list and returns true at the first input whose
        /// source is above the unused value. A later used input therefore also makes this true, and
        /// a negative index ends the loop at once and returns false.
        /// </summary>
        public static bool Is_HSAN_Enabled(object config, int input_idx)
        {
            if (config != null)
            {
                if (config is Valralio.SDM_V1.Valralio_Config)
                {
                    for (int i = input_idx; i >= 0 && i < ((Valralio.SDM_V1.Valralio_Config)config).HS_AN_Inputs.Count; i++)
                    {
                        if (((Valralio.DataTypes_v1.HS_ANALOG_Input)((Valralio.SDM_V1.Valralio_Config)config).HS_AN_Inputs[i]).data_source > (byte)DataTypes.HS_ANALOG_Input.HS_DATA_SOURCE.hs_ai_data_src_unused)
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }
        
        /// <summary>
        /// The out values are cleared first, so they stay 0, 0.0 and empty when nothing matches.
        /// </summary>
        public static bool Get_Function_Setting_Value(object config, string searchstring, out string str_value, out short intvalue, out double dbvalue)
        {
            intvalue = 0;

            dbvalue = 0.0;

            str_value = "";

            if (config != null)
            {
                if (config is Valralio.SDM_V1.Valralio_Config)
                {
                    for (int i = 0; i < ((Valralio.SDM_V1.Valralio_Config)config).Settings.Count; i++)
                    {
                        // Matches any setting whose description contains the search text, ignoring
                        // case, and the first match in list order wins. For example, "rpm" would
                        // match a description like "Max RPM Limit". The same setting is then read
                        // as a short, as a double and as its string VALUE.
                        if (((Valralio.SDM_V1.Valralio_Device_Setting)((Valralio.SDM_V1.Valralio_Config)config).Settings[i]).description.IndexOf(searchstring, System.StringComparison.OrdinalIgnoreCase) >= 0)
                        {
                            intvalue = ((Valralio.SDM_V1.Valralio_Device_Setting)((Valralio.SDM_V1.Valralio_Config)config).Settings[i]).Get_num_Value();

                            dbvalue = ((Valralio.SDM_V1.Valralio_Device_Setting)((Valralio.SDM_V1.Valralio_Config)config).Settings[i]).Get_Value_as_Double();

                            str_value = ((Valralio.SDM_V1.Valralio_Device_Setting)((Valralio.SDM_V1.Valralio_Config)config).Settings[i]).VALUE;

                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Uses the same case-insensitive substring search as the getter and writes the new value
        /// into the first matching setting only. It returns false when no description matches or
        /// the config is not V1.
        /// </summary>
        public static bool Set_Function_Setting_Value(object config, string searchstring, short newvalue)
        {
            if (config != null)
            {
                if (config is Valralio.SDM_V1.Valralio_Config)
                {
                    for (int i = 0; i < ((Valralio.SDM_V1.Valralio_Config)config).Settings.Count; i++)
                    {
                        if (((Valralio.SDM_V1.Valralio_Device_Setting)((Valralio.SDM_V1.Valralio_Config)config).Settings[i]).description.IndexOf(searchstring, System.StringComparison.OrdinalIgnoreCase) >= 0)
                        {
                            ((Valralio.SDM_V1.Valralio_Device_Setting)((Valralio.SDM_V1.Valralio_Config)config).Settings[i]).Set_Value(newvalue);

                            return true;
                        }
                    }
                }
            }

            return false;
        }
        
        /// <summary>
        /// The count is the number of log buffer entries in a V1 config; V2 and other types give 0.
        /// </summary>
        public static int Get_Data_Channels_Count(object config)
        {
            if(config != null)
            {
                if(config is Valralio.SDM_V1.Valralio_Config)
                {
                    return ((Valralio.SDM_V1.Valralio_Config)config).LogBuffer.Count;
                }
            }

            return 0;
        }

        /// <summary>
        /// Buffer length in bytes is worked out from the last entry alone, which is taken to hold
        /// the highest position; an empty buffer gives 0.
        /// </summary>
        public static int Get_Data_Channels_Buffer_Length_Bytes(object config)
        {
            if (config != null)
            {
                if (config is Valralio.SDM_V1.Valralio_Config)
                {
                    int bytes_count = ((Valralio.SDM_V1.Valralio_Config)config).LogBuffer.Count;

                    if(bytes_count > 0)
                    {
                        Valralio.DataTypes_v1.Data_Item item = (Valralio.DataTypes_v1.Data_Item)((Valralio.SDM_V1.Valralio_Config)config).LogBuffer[bytes_count - 1];

                        // A V1 item with internal units below 100 takes 2 bytes, otherwise 4. For
                        // example, a last item with reference_idx 9 gives (9+1)*2 = 20 bytes as
                        // 16-bit, or 22 as 32-bit.
                        if (item.internal_units < 100)
                        {
                            return (item.reference_idx + 1) * 2;
                        }
                        else
                        {
                            return (item.reference_idx + 1) * 2 + 2;
                        }                        
                    }
                }
                else if(config is Valralio_Config_V2)
                {
                    int count = ((Valralio_Config_V2)config).DataBuffer.Count;

                    if (count > 0)
                    {
                        DataTypes.DataChannel data_channel = (DataTypes.DataChannel)((Valralio_Config_V2)config).DataBuffer[count - 1];

                        if (data_channel.is_32bit)
                        {
                            return data_channel.Get_LogBuffer_Index() * 2 + 4;
                        }
                        else
                        {
                            return data_channel.Get_LogBuffer_Index() * 2 + 2;
                        }
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// Decodes one V1 data-buffer message into a row. Log buffer entry i is written to cell i +
        /// row_data_start_offset, and each value is converted to real units from its internal and
        /// display units.
        /// </summary>
        public static void Populate_DataRow_from_Databuffer_MSG(object config, object[] newrow, byte[] msg, int msg_data_start_offset, int row_data_start_offset)
        {
            if (config != null)
            {
                if (config is Valralio.SDM_V1.Valralio_Config)
                {
                    int databuffer_count = ((Valralio.SDM_V1.Valralio_Config)config).LogBuffer.Count;

                    for (int i = 0; i < databuffer_count; i++)
                    {
                        Valralio.DataTypes_v1.Data_Item din = (Valralio.DataTypes_v1.Data_Item)((Valralio.SDM_V1.Valralio_Config)config).LogBuffer[i];

                        // The byte position is twice the reference index plus the message start
                        // offset. For example, reference_idx 3 with offset 5 reads from msg[11].
                        int idx = ((din.reference_idx * 2) + msg_data_start_offset);

                        if (din.internal_units < 100)
                        {
                            // A 16-bit value needs idx and idx+1 inside the message and the target
                            // cell inside the row. Otherwise the cell is left as it was and the
                            // loop moves on.
                            if (i + row_data_start_offset < newrow.Length && idx + 1 < msg.Length)
                            {
                                // The higher-addressed byte is passed first, so msg[12] then
                                // msg[11] in the example above.
                                short temp_val = Valralio.DataTypes_v1.Data_Item.TwoBytesToShort(msg[idx + 1], msg[idx]);

                                newrow[i + row_data_start_offset] = Valralio.Domain._UNITS.Get_Real_Value_from_Base_v1(temp_val, din.internal_units, din.display_units);
                            }
                        }
                        else
                        { // 4 byte
                            // A 4-byte value needs the row cell and msg[idx+3] to exist; when
                            // either is missing the cell is left untouched.
                            if (i + row_data_start_offset < newrow.Length)
                            {
                                int temp_offset1 = idx + 3;

                                if (temp_offset1 < msg.Length)
                                {
                                    int HH = msg[idx + 3];

                                    int HL = msg[idx + 2];

                                    byte LH = msg[idx + 1];

                                    int LL = msg[idx];

                                    // The four bytes at idx..idx+3 are passed to FourBytesToInt in
                                    // the order LH, LL, HH, HL, which that helper combines into
                                    // one int.
                                    int temp_val = Valralio.DataTypes_v1.Data_Item.FourBytesToInt(LH, LL, HH, HL);

                                    newrow[i + row_data_start_offset] = Valralio.Domain._UNITS.Get_Real_Value_from_Base_v1(temp_val, din.internal_units, din.display_units);
                                }
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Only a V1 config can build the log file header; any other type, or null, returns null.
        /// </summary>
        public static byte[] Convert_ValralioConfig_to_PCALogFile_Header(object config)
        {
            if (config != null)
            {
                if (config is Valralio.SDM_V1.Valralio_Config)
                {
                    return ((Valralio.SDM_V1.Valralio_Config)config).Convert_ValralioConfig_to_LogFile_Header();
                }
            }

            return null;
        }

        /// <summary>
        /// Header parsing is handed to a PCA_2001_Config, which fills both out values. For any
        /// other type they stay 0.
        /// </summary>
        public static int Convert_PCALogFile_Header_to_Config_Settings(object config, byte[] header, out int dbufferlength, out int _device_type)
        {
            dbufferlength = 0;

            _device_type = 0;

            if (config != null)
            {
                if (config is Valralio.SDM_V1.PCA_2001_Config)
                {
                    ((Valralio.SDM_V1.PCA_2001_Config)config).Convert_LogFile_Header_to_Config_Settings(header, out dbufferlength, out _device_type);
                }
            }

            // The return value is 0 on every path, so callers must read the results from the out
            // parameters.
            return 0;
        }

        /// <summary>
        /// The device type, serial, firmware version and info-text helpers all need a
        /// PCA_2001_Config and return an empty string for anything else.
        /// </summary>
        public static string Get_Device_Type(object config)
        {
            if (config != null)
            {
                if (config is Valralio.SDM_V1.PCA_2001_Config)
                {
                    return ((Valralio.SDM_V1.PCA_2001_Config)config).Get_Device_Type();
                }
            }

            return "";
        }

        public static string Get_Device_Serial(object config)
        {
            if (config != null)
            {
                if (config is Valralio.SDM_V1.PCA_2001_Config)
                {
                    return ((Valralio.SDM_V1.PCA_2001_Config)config).Get_Device_Serial();
                }
            }

            return "";
        }

        public static string Get_Device_FirmwareVersion(object config)
        {
            if (config != null)
            {
                if (config is Valralio.SDM_V1.PCA_2001_Config)
                {
                    return ((Valralio.SDM_V1.PCA_2001_Config)config).Get_Device_Firmware_Version();
                }
            }

            return "";
        }

        public static string Get_Configuration_Info_Text(object config)
        {
            if (config != null)
            {
                if (config is Valralio.SDM_V1.PCA_2001_Config)
                {
                    return ((Valralio.SDM_V1.PCA_2001_Config)config).Get_Config_Info_Text();
                }
            }

            return "";
        }
        
        public static BindingList<object> Get_RealtimeChannels_List(object config)
        {
            return null;
        }

        /// <summary>
        /// Public entry point that runs the protected compile sequence below.
        /// </summary>
        public void External_Trigger_Compile_Configuration()
        {
            Compile_Configuration();
        }

        /// <summary>
        /// The steps run in a fixed order. Data channels and flag channels are compiled first,
        /// references are rematched only after both, and the size update and status refresh come
        /// last.
        /// </summary>
        protected void Compile_Configuration()
        {
            Compile_Data_Channels();

            Compile_Flag_Channels();

            Rematch_Channel_References();

            Update_Config_Size();

            Refresh_Config_Status();
        }
        
        /// <summary>
        /// This overload shows an "Unsupported Device Type: V1" error box and returns 0; it does
        /// not read its argument.
        /// </summary>
        protected int Compile_Configuration(bool rematch_channel_references)
        {
            Valralio.Shared.MBox.ErrorMessage("Unsupported Device Type: V1", "Auto Compile");

            return 0;
        }
    }
}
