/*
 * Defines one configuration class per device, each deriving from Valralio_Config_V2, whose
 * constructor overwrites inherited fields with that device's capabilities. Eight of the ten
 * classes have empty constructors and so keep every base value. PBC_Pro_Config_V2 sets identity,
 * firmware and realtime-channel values, then loads protection function settings from a text
 * resource embedded in the assembly. EXPa8_50_Config_V2 builds one CAN bus and eight analog, ten
 * digital and eight frequency inputs, each given this as its owner, and then sets size, display,
 * logging and streaming flags. Both of these clear DataChannel.Channel_Functions, which is reached
 * through the type name and so is shared across instances, before adding their own channels.
 */
using Valralio.SDM_V2.DataTypes;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;

namespace Valralio.SDM_V2
{
    /// <summary>
    /// Adds nothing to the base configuration, because the constructor body is empty.
    /// </summary>
    public class PCA_2001_Config_V2 : Valralio_Config_V2
    {
        public PCA_2001_Config_V2() : base()
        {

            
            
        }
        
    }
    
    /// <summary>
    /// Adds nothing to the base configuration, because the constructor body is empty.
    /// </summary>
    public class PCA_2000_Config_V2 : Valralio_Config_V2
    {
        public PCA_2000_Config_V2() : base()
        {

        }
    }

    /// <summary>
    /// Configuration with FTDI-only links, three pressure realtime channels and protection
    /// functions read from an embedded text file.
    /// </summary>
    public class PBC_Pro_Config_V2 : Valralio_Config_V2
    {
        public PBC_Pro_Config_V2() : base()
        {
            //////////////
            // Device Identifier
            device_id.type = DEVICE_TYPE.PBC_Pro;
            // The enum flag is stored as a byte, so supported_coms can hold a combination of
            // flags, as EXPa8_50_Config_V2 does with CAN and USB_HID.
            supported_coms = (byte)COMMUNICATIONS_PROTCOL.FTDI;
            // Firmware updates use the same FTDI link as normal communications.
            firmware_update_coms = (byte)COMMUNICATIONS_PROTCOL.FTDI;

            /////////////
            // Firmware management
            DEV_min_firmware_version = 0x200;
            // The minimum and latest firmware versions are equal, so the accepted range is a
            // single value.
            DEV_latest_firmware_version = 0x200;

            // The USB, GPS and WIFI firmware versions are all set to zero.
            DEV_latest_USB_fw_version = 0x0000;
            DEV_latest_GPS_fw_version = 0x0000;
            DEV_latest_WIFI_fw_version = 0x0000;

            /////////////
            // Device Configuration
            DEV_config_max_size = 2304;

            /////////////
            // Online Communications
            DEV_realtime_channels = true;
            

            ////////////
            // Channel Configutation
            DataChannel.Channel_Functions.Clear();
            // Channel_Functions was cleared just above, before any channel is added. The three
            // pressure channels are appended in this order, so Pressure 1 is at index 0 of
            // RAW_Realtime_Channels. They share the second argument, 24, and differ only in the
            // fourth and fifth arguments.
            RAW_Realtime_Channels.Add(new DataChannel("Pressure 1", 24, 0, 0, 0, 0));
            RAW_Realtime_Channels.Add(new DataChannel("Pressure 2", 24, 0, 1, 2, 0));
            RAW_Realtime_Channels.Add(new DataChannel("Pressure 3", 24, 0, 3, 1, 0));


            /////////////
            // Protection Feature Configuration
            //
            // Import Firmware Constants .......
            // Depreciate in future and deploy in factory................ slows transfer 

            Load_Function_Settings(1, FUNCTION_Settings);
            

        }

        /// <summary>
        /// Reads the embedded resource as one string and hands it to
        /// Initialise_Function_Settings_from_Textfile together with this. The version and settings
        /// parameters are not read in the body.
        /// </summary>
        private void Load_Function_Settings(ushort version, BindingList<object> settings)
        {
            // GetManifestResourceStream matches the full manifest name, including the namespace
            // prefix, and returns null when no resource has that name.
            Stream resource = Assembly.GetExecutingAssembly().GetManifestResourceStream("VALRALIO_SDM.PBC_Pro_PROTECTION_FUNCTIONS.txt");
            // A missing resource makes the method return quietly, with no exception, so the
            // function settings keep whatever values they had before the call.
            if (resource == null)
                return;

            // ReadToEnd reads the whole stream at once, so the entire text file is held in memory
            // before it is parsed.
            string functionconfig = new StreamReader(resource).ReadToEnd();

            // The parsing is done by a static method of the base class, which receives this so it
            // knows which configuration to fill.
            Valralio_Config_V2.Initialise_Function_Settings_from_Textfile(this, functionconfig);
        }
    }
    
    public class EXPa8_50_Config_V2 : Valralio_Config_V2
    {
        /// <summary>
        /// No base() call is written here, but C# still runs the parameterless base constructor
        /// before this body, just as in the other classes.
        /// </summary>
        public EXPa8_50_Config_V2()
        {
            
            
            // Device Identifier
            device_id.type = DEVICE_TYPE.EXPa8;
            
            // The OR sets both the CAN and USB_HID flags in one byte. firmware_update_coms is not
            // set in this constructor, so it keeps its base value.
            supported_coms = (byte)(COMMUNICATIONS_PROTCOL.CAN | COMMUNICATIONS_PROTCOL.USB_HID);

            /////////////////////
            // CAN Communications
            DataChannel.Channel_Functions.Clear();

            // Create a CAN port and choose the settings;
            Valralio.SDM_V2.DataTypes.CAN_Protocol can = new Valralio.SDM_V2.DataTypes.CAN_Protocol(this);
            // The CAN_Protocol receives this as its owner, and its hardware options are all set
            // before it is added to CAN_Buses. It uses port 1, with message filtering, decoding
            // modes and software termination off, the fixed termination text "61R" and the TX
            // start delay on.
            can.hardware.CAN_Port = 1;
            can.hardware.OPTION_MSG_Filter = false;
            can.hardware.OPTION_Decoding_Modes = false;
            can.hardware.OPTION_software_controlled_termination = false;
            can.hardware.CAN_Fixed_Termination = "61R";
            can.hardware.OPTION_TX_Start_Delay = true;
            this.CAN_Buses.Add(can);


            // Analog Input Configuration
            Valralio.SDM_V2.DataTypes.ANALOG_Input an1 = new Valralio.SDM_V2.DataTypes.ANALOG_Input(this);
            // Each analog input has an empty connector, and its pin equals its input_number (1 to
            // 8). None has a pull-up.
            an1.connector = @"";
            an1.pin = 1;
            an1.input_number = 1;
            an1.pull_up_available = 0;
            // Inputs 1 to 4 use the 0–5 V range.
            an1.input_range = ANALOG_Input.INPUT_RANGE.zero_to_5V;

            Valralio.SDM_V2.DataTypes.ANALOG_Input an2 = new Valralio.SDM_V2.DataTypes.ANALOG_Input(this);
            an2.connector = @"";
            an2.pin = 2;
            an2.input_number = 2;
            an2.pull_up_available = 0;
            an2.input_range = ANALOG_Input.INPUT_RANGE.zero_to_5V;

            Valralio.SDM_V2.DataTypes.ANALOG_Input an3 = new Valralio.SDM_V2.DataTypes.ANALOG_Input(this);
            an3.connector = @"";
            an3.pin = 3;
            an3.input_number = 3;
            an3.pull_up_available = 0;
            an3.input_range = ANALOG_Input.INPUT_RANGE.zero_to_5V;

            Valralio.SDM_V2.DataTypes.ANALOG_Input an4 = new Valralio.SDM_V2.DataTypes.ANALOG_Input(this);
            an4.connector = @"";
            an4.pin = 4;
            an4.input_number = 4;
            an4.pull_up_available = 0;
            an4.input_range = ANALOG_Input.INPUT_RANGE.zero_to_5V;

            Valralio.SDM_V2.DataTypes.ANALOG_Input an5 = new Valralio.SDM_V2.DataTypes.ANALOG_Input(this);
            an5.connector = @"";
            an5.pin = 5;
            an5.input_number = 5;
            an5.pull_up_available = 0;
            // Inputs 5 to 8 switch to the 0–16 V range.
            an5.input_range = ANALOG_Input.INPUT_RANGE.zero_to_16V;

            Valralio.SDM_V2.DataTypes.ANALOG_Input an6 = new Valralio.SDM_V2.DataTypes.ANALOG_Input(this);
            an6.connector = @"";
            an6.pin = 6;
            an6.input_number = 6;
            an6.pull_up_available = 0;
            an6.input_range = ANALOG_Input.INPUT_RANGE.zero_to_16V;

            Valralio.SDM_V2.DataTypes.ANALOG_Input an7 = new Valralio.SDM_V2.DataTypes.ANALOG_Input(this);
            an7.connector = @"";
            an7.pin = 7;
            an7.input_number = 7;
            an7.pull_up_available = 0;
            an7.input_range = ANALOG_Input.INPUT_RANGE.zero_to_16V;

            Valralio.SDM_V2.DataTypes.ANALOG_Input an8 = new Valralio.SDM_V2.DataTypes.ANALOG_Input(this);
            an8.connector = @"";
            an8.pin = 8;
            an8.input_number = 8;
            an8.pull_up_available = 0;
            an8.input_range = ANALOG_Input.INPUT_RANGE.zero_to_16V;

            // The inputs are added in ascending order, so list index i holds input_number i+1; for
            // example, AN_Inputs[4] is input 5, the first 0–16 V input.
            AN_Inputs.Add(an1);
            AN_Inputs.Add(an2);
            AN_Inputs.Add(an3);
            AN_Inputs.Add(an4);
            AN_Inputs.Add(an5);
            AN_Inputs.Add(an6);
            AN_Inputs.Add(an7);
            AN_Inputs.Add(an8);

            // Digital Input Configuration
            Valralio.SDM_V2.DataTypes.DIGITAL_Input di1 = new Valralio.SDM_V2.DataTypes.DIGITAL_Input(this);
            // The ten digital inputs follow the same pattern as the analog ones: empty connector,
            // pin equal to input_number, no pull-up.
            di1.connector = @"";
            di1.pin = 1;
            di1.input_number = 1;
            di1.pull_up_available = 0;

            Valralio.SDM_V2.DataTypes.DIGITAL_Input di2 = new Valralio.SDM_V2.DataTypes.DIGITAL_Input(this);
            di2.connector = @"";
            di2.pin = 2;
            di2.input_number = 2;
            di2.pull_up_available = 0;

            Valralio.SDM_V2.DataTypes.DIGITAL_Input di3 = new Valralio.SDM_V2.DataTypes.DIGITAL_Input(this);
            di3.connector = @"";
            di3.pin = 3;
            di3.input_number = 3;
            di3.pull_up_available = 0;

            Valralio.SDM_V2.DataTypes.DIGITAL_Input di4 = new Valralio.SDM_V2.DataTypes.DIGITAL_Input(this);
            di4.connector = @"";
            di4.pin = 4;
            di4.input_number = 4;
            di4.pull_up_available = 0;

            Valralio.SDM_V2.DataTypes.DIGITAL_Input di5 = new Valralio.SDM_V2.DataTypes.DIGITAL_Input(this);
            di5.connector = @"";
            di5.pin = 5;
            di5.input_number = 5;
            di5.pull_up_available = 0;

            Valralio.SDM_V2.DataTypes.DIGITAL_Input di6 = new Valralio.SDM_V2.DataTypes.DIGITAL_Input(this);
            di6.connector = @"";
            di6.pin = 6;
            di6.input_number = 6;
            di6.pull_up_available = 0;

            Valralio.SDM_V2.DataTypes.DIGITAL_Input di7 = new Valralio.SDM_V2.DataTypes.DIGITAL_Input(this);
            di7.connector = @"";
            di7.pin = 7;
            di7.input_number = 7;
            di7.pull_up_available = 0;

            Valralio.SDM_V2.DataTypes.DIGITAL_Input di8 = new Valralio.SDM_V2.DataTypes.DIGITAL_Input(this);
            di8.connector = @"";
            di8.pin = 8;
            di8.input_number = 8;
            di8.pull_up_available = 0;

            Valralio.SDM_V2.DataTypes.DIGITAL_Input di9 = new Valralio.SDM_V2.DataTypes.DIGITAL_Input(this);
            di9.connector = @"";
            di9.pin = 9;
            di9.input_number = 9;
            di9.pull_up_available = 0;

            Valralio.SDM_V2.DataTypes.DIGITAL_Input di10 = new Valralio.SDM_V2.DataTypes.DIGITAL_Input(this);
            di10.connector = @"";
            di10.pin = 10;
            di10.input_number = 10;
            di10.pull_up_available = 0;

            // As with the analog inputs, list index i holds input_number i+1, from 0 to 9.
            DI_Inputs.Add(di1);
            DI_Inputs.Add(di2);
            DI_Inputs.Add(di3);
            DI_Inputs.Add(di4);
            DI_Inputs.Add(di5);
            DI_Inputs.Add(di6);
            DI_Inputs.Add(di7);
            DI_Inputs.Add(di8);
            DI_Inputs.Add(di9);
            DI_Inputs.Add(di10);

            // Create Frequency Channel
            // decorator classes can be used here to keep configurations consistent
            Valralio.SDM_V2.DataTypes.FREQUENCY_Input freq1 = new Valralio.SDM_V2.DataTypes.FREQUENCY_Input(this);
            // All eight frequency inputs share a bit_freq_resolution_Hz of 0.01.
            freq1.connector = @"";
            freq1.pin = 1;
            freq1.input_number = 1;
            // pull_up_available is 1 for inputs 1 to 4.
            freq1.pull_up_available = 1;
            freq1.bit_freq_resolution_Hz = 0.01;

            Valralio.SDM_V2.DataTypes.FREQUENCY_Input freq2 = new Valralio.SDM_V2.DataTypes.FREQUENCY_Input(this);
            freq2.connector = @"";
            freq2.pin = 2;
            freq2.input_number = 2;
            freq2.pull_up_available = 1;
            freq2.bit_freq_resolution_Hz = 0.01;

            Valralio.SDM_V2.DataTypes.FREQUENCY_Input freq3 = new Valralio.SDM_V2.DataTypes.FREQUENCY_Input(this);
            freq3.connector = @"";
            freq3.pin = 3;
            freq3.input_number = 3;
            freq3.pull_up_available = 1;
            freq3.bit_freq_resolution_Hz = 0.01;

            Valralio.SDM_V2.DataTypes.FREQUENCY_Input freq4 = new Valralio.SDM_V2.DataTypes.FREQUENCY_Input(this);
            freq4.connector = @"";
            freq4.pin = 4;
            freq4.input_number = 4;
            freq4.pull_up_available = 1;
            freq4.bit_freq_resolution_Hz = 0.01;

            Valralio.SDM_V2.DataTypes.FREQUENCY_Input freq5 = new Valralio.SDM_V2.DataTypes.FREQUENCY_Input(this);
            freq5.connector = @"";
            freq5.pin = 5;
            freq5.input_number = 5;
            // From input 5 onward pull_up_available is 0, so only the first four frequency inputs
            // offer a pull-up.
            freq5.pull_up_available = 0;
            freq5.bit_freq_resolution_Hz = 0.01;

            Valralio.SDM_V2.DataTypes.FREQUENCY_Input freq6 = new Valralio.SDM_V2.DataTypes.FREQUENCY_Input(this);
            freq6.connector = @"";
            freq6.pin = 6;
            freq6.input_number = 6;
            freq6.pull_up_available = 0;
            freq6.bit_freq_resolution_Hz = 0.01;

            Valralio.SDM_V2.DataTypes.FREQUENCY_Input freq7 = new Valralio.SDM_V2.DataTypes.FREQUENCY_Input(this);
            freq7.connector = @"";
            freq7.pin = 7;
            freq7.input_number = 7;
            freq7.pull_up_available = 0;
            freq7.bit_freq_resolution_Hz = 0.01;

            Valralio.SDM_V2.DataTypes.FREQUENCY_Input freq8 = new Valralio.SDM_V2.DataTypes.FREQUENCY_Input(this);
            freq8.connector = @"";
            freq8.pin = 8;
            freq8.input_number = 8;
            freq8.pull_up_available = 0;
            freq8.bit_freq_resolution_Hz = 0.01;

            // As with the other input lists, the frequency inputs are appended in order 1 to 8.
            FREQ_Inputs.Add(freq1);
            FREQ_Inputs.Add(freq2);
            FREQ_Inputs.Add(freq3);
            FREQ_Inputs.Add(freq4);
            FREQ_Inputs.Add(freq5);
            FREQ_Inputs.Add(freq6);
            FREQ_Inputs.Add(freq7);
            FREQ_Inputs.Add(freq8);

            // uSD Memory Log Configuration
            // ..................... Following Values have no effect on the EXPa device
            DEV_config_max_size = 7936;
            // The CAN, RS232 and LIN receive-channel limits and the flag buffer are zero, while up
            // to 16 CAN transmit messages are allowed.
            DEV_data_buffer_size = 32;
            DEV_flag_buffer_size = 0;
            DEV_max_can_rx_channels = 0;
            DEV_max_can_tx_msgs = 16;
            DEV_max_rs232_rx_channels = 0;
            DEV_max_lin_rx_channels = 0;
            // Of the per-channel options, only units are enabled.
            DEV_channel_units = true;
            DEV_channel_functions = false;
            DEV_channel_lo_hi_colors = false;
            DEV_channel_gauge_min_max = false;
            DEV_channel_log_review_factors = false;
            DEV_channel_variable_display_refresh = false;
            DEV_channel_display_filter = false;

            // Device Display Configuration
            DEV_max_label_length = 16;
            // The screen type, the zero size and the zero page and object counts together describe
            // a device with no display.
            DEV_screen_type = SCREEN_TYPE.NO_SCREEN;
            DEV_screen_size = new Size(0, 0);
            DEV_has_media_memory = false;
            DEV_max_display_pages = 0;
            DEV_max_custom_pages = 0;
            DEV_max_objects_in_custom_page = 0;
            DEV_realtime_layout_edit = false;

            // Logging Features
            DEV_max_log_rate = LOG_RATE._NO_LOGGING;
            // Logging is off and the log memory and file capacity are zero, yet notes stay enabled
            // with a one-line limit.
            DEV_channel_variable_log_rates = false;
            DEV_log_memory_size = 0;
            DEV_log_files_capacity = 0;
            DEV_notes = true;
            DEV_notes_max_lines = 1;

            // Extended Features
            DEV_has_upgrade_options = false;
            // Every extended feature is false here, including transmission on CAN1 and CAN2.
            DEV_has_realtime_clock = false;
            DEV_can_calibrate_imu = false;
            DEV_has_gps_lap_timing = false;
            DEV_has_onscreen_log_review = false;
            DEV_has_performance_log = false;
            DEV_has_laps_log = false;
            DEV_has_shift_leds = false;
            DEV_can_receive_simulated_channels = false;
            DEV_has_combustion_channels = false;
            DEV_can_transmit_on_can1 = false;
            DEV_can_transmit_on_can2 = false;

            //Online Communications
            DEV_realtime_channels = true;
            // Realtime channels are enabled, and CAN1 is the only stream turned on, which matches
            // the single CAN bus created above on port 1.
            DEV_can1_stream = true;
            DEV_can2_stream = false;
            DEV_rs232_stream = false;
            DEV_lin_stream = false;
            DEV_GPS_stream = false;
            DEV_debug_stream = false;


        }
    }
    
    /// <summary>
    /// Adds nothing to the base configuration, because the constructor body is empty.
    /// </summary>
    public class SDM_100_Config_V2 : Valralio_Config_V2
    {
        public SDM_100_Config_V2() : base()
        {
            
        }
    }
    
    /// <summary>
    /// Adds nothing to the base configuration, because the constructor body is empty.
    /// </summary>
    public class SDM_102_Config_V2 : Valralio_Config_V2
    {
        public SDM_102_Config_V2() : base()
        {

        }
    }
    
    /// <summary>
    /// Adds nothing to the base configuration, because the constructor body is empty.
    /// </summary>
    public class SDM_300_Config_V2 : Valralio_Config_V2
    {
        public SDM_300_Config_V2() : base()
        {

        }
    }
    
    /// <summary>
    /// Adds nothing to the base configuration, because the constructor body is empty.
    /// </summary>
    public class SDM_301_Config_V2 : Valralio_Config_V2
    {
        public SDM_301_Config_V2() : base()
        {
            
        }
    }
    
    /// <summary>
    /// Adds nothing to the base configuration, because the constructor body is empty.
    /// </summary>
    public class SDM_500GPS_Config_V2 : Valralio_Config_V2
    {
        public SDM_500GPS_Config_V2() : base()
        {

        }
    }
    
    /// <summary>
    /// Adds nothing to the base configuration, because the constructor body is empty.
    /// </summary>
    public class SDM_500_Config_V2 : Valralio_Config_V2
    {
        public SDM_500_Config_V2() : base()
        {

        }
    }

}
