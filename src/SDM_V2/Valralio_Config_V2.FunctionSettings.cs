/*
 * Holds the shared enums for config item kinds, device types, log rates, states, generations,
 * screens, byte orders and actions, along with small helpers that use them. A static setter stores
 * the shared image collection. Two loops walk FUNCTION_Settings to either clear or recompute each
 * entry's difference flag. Can_Setup_Wizard lists the CAN description files in the can_files
 * folder and lets the user pick one. It imports that file's channels, moves the chosen ones into
 * the given protocol's rx_list, and may copy the file's bus setup into the protocol hardware.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DevExpress.Utils;
using Valralio.Shared;
using Valralio.SDM_V2.DataTypes;



namespace Valralio.SDM_V2
{
    //--------------------
    // Valralio Configurations
    //--------------------
    public partial class Valralio_Config_V2
    {

        //------------
        //  Globals
        //------------
        public enum CFGTYP
        {
            // Config Types
            undefined = -1,
            // Config Items
            memory_direct = 0,    // Direct memory read/write Type

            /// <summary>
            /// The function settings kinds take consecutive values 1 to 12, and no member uses 13
            /// to 16.
            /// </summary>
            functions_settings_generic = 1,
            functions_settings_shift_light = 2,
            functions_settings_pages = 3,
            functions_settings_alarms = 4,
            functions_settings_lap_timing = 5,
            functions_settings_logging = 6,
            functions_settings_vehicle = 7,
            functions_settings_engine = 8,
            functions_settings_gps = 9,
            functions_settings_imu = 10,
            functions_settings_combustion = 11,
            functions_settings_knock = 12,

            channel_color_low_high = 17,
            channel_gauge_min_max = 18,
            channel_labels = 19,
            long_channel_labels = 20,
            channel_units = 21,
            channel_log_rates = 22,
            channel_refresh_filter = 23,
            log_review_datasets = 24,
            log_graph_channel_min_max = 25,

            flag_labels = 26,
            flag_ref_channels = 27,
            flag_masks = 28,

            data_function_pointers = 29,

            pages_list = 30,
            pages_data = 31,

            overlay_cal_popup_strings = 32,

            config_notes = 33,
            custom_strings = 34,

            analog_inputs = 35,
            digital_inputs = 36,
            frequency_inputs = 37,
            aux_outputs = 38,
            led_outputs = 39,

            can_port_setup = 40,
            can_rx_data = 41,
            can_tx_data = 42,

            rs232_port_setup = 43,
            rs232_rx_data = 44,
            rs232_tx_data = 45,

            lin_port_setup = 46,
            lin_rx_data = 47,
            lin_tx_data = 48,

            custom_flags = 49,

            /// <summary>
            /// No member uses value 50.
            /// </summary>
            internal_channels = 51,
            math_channels = 52,

            tables_2d = 53,
            tables_3d = 54,

            track_data = 55,

            custom_colors = 56,

            combustion_intern_channels = 57,

            hs_analog_inputs = 58,

            trigger_setup = 59,

            actions = 60,

            engine_log_entries = 61,

            channel_sources = 62,

            preserved_channels = 63,
            user_bitfields = 64,
            can_device_labels = 65,
            user_counters = 66,


            /// <summary>
            /// Media sits at 200, well apart from the 0 to 66 range of the other items.
            /// </summary>
            media = 200,
        };




        //----------------------
        // Sub-Config reference
        //----------------------
        public static void Set_SharedImageCollection_Ref(SharedImageCollection _images)
        {
            // The field is static, so one call sets the image collection for every
            // Valralio_Config_V2 instance.
            shared_images = _images;
        }



        //-----------------------------
        //-- Generic Function Settings
        //-----------------------------
        public void Reset_Function_Settings_Difference_Flags()
        {
            // Every entry is forced to not different without evaluating it, and the cast throws
            // InvalidCastException if an entry is not a DSet.
            for (int i = 0; i < FUNCTION_Settings.Count; i++)
            {
                Valralio.SETTINGS.DSet current = (Valralio.SETTINGS.DSet)FUNCTION_Settings[i];
                bool Difference = false;

                current.DIFFERENT = Difference;
            }
        }

        public void Refresh_Function_Settings_Difference_Flags()
        {
            // Unlike the reset loop, each entry works out its own flag through
            // Evaluate_Difference.
            for (int i = 0; i < FUNCTION_Settings.Count; i++)
            {
                Valralio.SETTINGS.DSet current = (Valralio.SETTINGS.DSet)FUNCTION_Settings[i];

                current.Evaluate_Difference();
            }
        }
        //-------------------------------







        //---------------
        // Device Types
        //---------------
        public enum DEVICE_TYPE
        {
            /// <summary>
            /// Values are not in declaration order, and the generic CAN entries declared last take
            /// 1 and 2.
            /// </summary>
            UNKNOWN       = 0,

            PBC_Pro       = 10,

            EXPa8         = 50,

            RCI           = 60,

            uSDM100       = 100,
            uSDM102       = 102,

            SDM300        = 300,
            SDM300IO      = 301,

            SDM330        = 330,

            SDM500        = 500,
            SDM500GPS     = 501,

            SDM550        = 550,

            SDM700        = 700,

            VMU900        = 900,
            VMU900P       = 901,
            VMU900K       = 902,
            VMU900R       = 903,
            VMU900R_Pro   = 904,

            PCA2000_4CH   = 2000,
            PCA2000_8CH   = 2001,

            // Generic Device CAN Message Transmitter Type
            CAN_RX_CONFIG = 1,

            // Generic CAN Port Message Transmitter Type
            CAN_PORT_RX_CONFIG = 2,

        };



        public enum LOG_RATE
        {
            /// <summary>
            /// The value rises as the rate falls, from 0 for 2000Hz to 11 for 0.5Hz, and 12 turns
            /// logging off.
            /// </summary>
            _2000Hz = 0,
            _1000Hz = 1,
            _500Hz = 2,
            _200Hz = 3,
            _100Hz = 4,
            _50Hz = 5,
            _20Hz = 6,
            _10Hz = 7,
            _5Hz = 8,
            _2Hz = 9,
            _1Hz = 10,
            _05Hz = 11,

            _NO_LOGGING = 12,
        };


        
        public enum SUBMODULE_TYPE
        {
            USB = 1,
            GPS = 2,
            WIFI = 3,
        };
        
        

        //----------------------
        // Configuration States
        //----------------------
        public enum config_status
        {
            UNINITIALISED = 0,
            CHANGED = 1,
            SYNCED_WITH_FILE = 2,
            SYNCED_WITH_DEVICE = 3,
        };



        //-----------------------
        // Configuration versions
        //-----------------------
        public enum CONFIG_GENERATION
        {
            OLD_SDM    = 0,  // Original Design
            SDM_V1     = 1,  // Version 1 Config File
            SDM_V2     = 2,  // Version 2 Config File

            /// <summary>
            /// RAW_MEMORY and UNKNOWN lie outside the 0 to 2 numbering of the file generations.
            /// </summary>
            RAW_MEMORY = 200,
            UNKNOWN    = 255,
        };





        //---------------
        // Display Types
        //---------------
        public enum SCREEN_TYPE
        {
            NO_SCREEN  = 0,
            MONOCHROME = 1,
            COLOR      = 2,
        };



        //-------------------------
        // Multi-Byte Data Formats
        //-------------------------
        public enum longvals_byte_order
        {
            bytes3412 = 0,
            bytes2143 = 1,
        };



        //---------------
        // Action Types
        //---------------
        public enum ACTIONT
        {
            ACTION_Disabled = 0,
            ACTION_Reset_Trip_Meter_1 = 1,
            ACTION_Reset_Trip_Meter_2 = 2,
            ACTION_Reset_Trip_Meter_3 = 3,
            ACTION_Reset_Trip_Meter_4 = 4,
            ACTION_Reset_Lap_Timing = 5,
            ACTION_Reset_Performance_Runs = 6,
            ACTION_Clear_Engine_Log_Custom_Items = 7,
            ACTION_Clear_Alarms_History = 8,
            ACTION_Transmit_Message_CAN1 = 9,
            ACTION_Transmit_Message_CAN2 = 10,
            ACTION_Set_Channel_Value = 11,
            ACTION_Add_To_Channel_Value = 12,
            ACTION_Copy_Channel_Value = 13,
            ACTION_Toggle_Channel_Value = 14,
            ACTION_Activate_AUX_Output = 15,
            ACTION_Deactivate_AUX_Output = 16,
            ACTION_Reset_BestLap = 17,
            ACTION_Reset_ReferenceLap = 18,
            ACTION_Reset_Channels_Min_Max = 19,

            /// <summary>
            /// The selection menu action uses 255, apart from the 0 to 19 run of direct actions.
            /// </summary>
            ACTION_Show_Action_Selection_Menu = 255,
        };
       







        //-------------------------------
        // Can Wizard Step x Protocol
        //-------------------------------
        public bool Can_Setup_Wizard(CAN_Protocol protocol)
        {
            SelectFromList LIST = new SelectFromList();

            // Load Can Wizard Settings
            List<string> file_list = Enumerable.ToList(Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory + @"can_files"));

            // Filter to Dbc, Dbx and Txt Files Only....
            for (int i = file_list.Count - 1; i >= 0; i--)
            {
                // The loop walks backwards so RemoveAt never shifts items not yet checked. Only
                // names ending in .txt, .dbc or .dbx stay, and the check is case-sensitive, so a
                // .DBC file is dropped.
                if (!file_list[i].EndsWith(".txt"))
                    if (!file_list[i].EndsWith(".dbc"))
                        if (!file_list[i].EndsWith(".dbx"))
                            file_list.RemoveAt(i);
            }
            // Display names drop the folder and extension and turn underscores into spaces. They
            // keep the order of file_list, so the chosen index maps straight back to a path.
            List<string> excels = new List<string>();
            foreach (string pathFile in file_list)
            {
                excels.Add(Path.GetFileNameWithoutExtension(pathFile).Replace('_', ' '));
            }
            LIST.Add(excels);

            LIST.Set_Title("CAN Import Wizard");
            LIST.filtering_enabled = true;
            LIST.position_center_screen = true;
            // An index of -1 leaves no entry preselected.
            LIST.initial_selected_index = -1;
            LIST.monospaced_font = false;
            LIST.fix_top_side = true;
            LIST.ShowDialog();

            bool import_done = false;
            // Only an index inside file_list goes on, and any other result returns false.
            if ((LIST.result_index >= 0) && (LIST.result_index < file_list.Count))
            {

                List<CAN_DataChannel> import_list;
                CAN_Hardware_Setup file_setup;
                // The import fills both the channel list and the hardware setup read from the
                // file.
                CAN_Protocol.Import_Channels_from_File(file_list[LIST.result_index], out import_list, out file_setup);

                // Import Messages
                if (import_list.Count > 0)
                {
                    // The user marks the channels to keep, and only those with Import set are
                    // moved below.
                    CAN_Protocol.Select_Channels_to_be_Imported(import_list);

                    // Move Chosen Channels to Device Structure....
                    foreach (CAN_DataChannel ch in import_list)
                    {
                        if (ch.Import == true)
                        {
                            // Each channel is pointed at the target protocol and its config before
                            // it joins rx_list.
                            ch.Set_Parent_Protocol(protocol);
                            ch.Set_Parent_Config(protocol.parent_config);
                            protocol.rx_list.Add(ch);
                            import_done = true;
                        }
                    }
                }


                // Copy Hardware Settings.....
                if (file_setup != null)
                {
                    // The bus setup is copied only if the user answers Yes, and the copy does not
                    // change the return value.
                    if (MBox.Question("", "Acquire Bus Setup from file: " + file_setup.INFO) == System.Windows.Forms.DialogResult.Yes)
                    {
                        protocol.hardware.Clone(file_setup);

                    }

                }

                // Returns true only when at least one channel was added, even if the hardware was
                // cloned.
                return import_done;
            }

            return false;

        }





       
    }
}
