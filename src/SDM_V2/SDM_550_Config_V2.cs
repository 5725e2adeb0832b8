/*
 * Describes the SDM550 device to the rest of the program by filling in the fields and lists it
 * inherits from Valralio_Config_V2. The constructor runs in a fixed order: device identity,
 * firmware figures, the flash address map and capacity limits, then CAN buses, inputs, outputs and
 * internal channels, then math names and actions. After that it loads function settings from an
 * embedded text resource, and only then builds the selectable display pages. Bit 3 of
 * device_id.options_register, the bit Get_Options_Text names "APEX", raises several limits and
 * adds channels. Initialise_System_MediaItemsList separately lays out the built-in media items at
 * 4 KiB-aligned flash addresses and returns a text summary of that layout.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using Valralio.SDM_V2.DataTypes;
using Valralio.SDM_V2.Display_Pages;
using Valralio.SDM_V2.MediaItems;

namespace Valralio.SDM_V2
{
    /// <summary>
    /// Device configuration for the SDM550. Everything is set up in the constructor, with one
    /// override that builds the flash media layout and one static helper that turns option bits
    /// into text.
    /// </summary>
    public class SDM_550_Config_V2 : Valralio_Config_V2
    { 
        /// <summary>
        /// Builds the complete SDM550 description. Later steps depend on earlier ones: the options
        /// bit is read from device_id before the channel lists are built, and function settings are
        /// loaded before any page that refers to them is created. Each hardware object gets this
        /// config as its owner, and the lists keep the order in which items are added.
        /// </summary>
        public SDM_550_Config_V2(ushort _device_options) :
            base() 
        {            
            device_id.type = DEVICE_TYPE.SDM550;
            // Gives the device identity a back-reference to this config, so code holding only
            // device_id can reach the rest of the configuration.
            device_id.parent_config = this;

            supported_coms = 9;
            firmware_update_coms = 1;

            DEV_has_upgrade_options = false;

            DEV_min_firmware_version = 536;
            DEV_latest_firmware_version = 536;
            DEV_latest_USB_fw_version = 289;
            DEV_latest_USB_fw_filename = "SDM550_firmware_V2.89.pfi";
            DEV_latest_GPS_fw_version = 0xFFFF;
            DEV_latest_WIFI_fw_version = 0xFFFF;

            // Flash offsets of the stored data regions, listed in ascending order from 0x16000 to
            // 0x1FFA0. The gap to the next address is the most room a region has before it reaches
            // its neighbour; for example, 0x1FF00 to 0x1FF60 leaves 0x60 (96) bytes for the inputs
            // calibration data. Moving one address means checking both of its neighbours.
            ADDR_OLD_INPUTS_CAL_DATA = 0x16000;
            ADDR_PERFORMANCE = 0x160A0;
            ADDR_PERSISTENT_CHANNEL_VALUES = 0x163A0;
            ADDR_ENGINE_LOG = 0x16620;
            ADDR_ALARMS_LOG = 0x16984;
            ADDR_REF_LAP = 0x17A00;
            ADDR_CUSTOM_PAGE_SCRATCHPAD = 0x1EBE0;
            ADDR_MEDIA_LIBRARY_CHECKSUM = 0x1EFF0;
            ADDR_WIFI_SETUP = 0x1FEE0;
            ADDR_INPUTS_CAL_DATA = 0x1FF00;
            ADDR_LOCKS_NOTES = 0x1FF60;
            ADDR_BOOT_SERIAL_OPTIONS_LOCKS = 0x1FFA0;
                
            // 0x10000 is 65,536 bytes. The CAN, RS232 and LIN counts below are upper limits on
            // list sizes, not the number of entries created here.
            DEV_config_max_size = 0x10000;
            DEV_data_buffer_size = 256;
            DEV_flag_buffer_size = 256;
            DEV_max_can_rx_channels = 256;
            DEV_max_can_tx_msgs = 32;
            DEV_max_rs232_rx_channels = 128;
            DEV_max_lin_rx_channels = 128;

            DEV_channel_units = true;
            DEV_channel_lo_hi_colors = true;
            DEV_channel_gauge_min_max = true;
            DEV_channel_log_review_factors = false;
            DEV_channel_variable_display_refresh = true;
            DEV_channel_display_filter = true;
            DEV_max_label_length = 15;

            DEV_screen_type = SCREEN_TYPE.COLOR;
            // The full 800 x 480 screen area that page layouts must fit within.
            DEV_screen_size = new Size(800, 480);
            DEV_has_media_memory = true;
            DEV_max_display_pages = 32;
            DEV_max_custom_pages = 24;
            DEV_max_objects_in_custom_page = 32;
            DEV_realtime_layout_edit = true;
            DEV_max_custom_strings = 32;

            DEV_max_log_rate = LOG_RATE._50Hz;
            DEV_channel_variable_log_rates = false;
            // Evaluated in int arithmetic: 1024 * 1,048,576 = 1,073,741,824 bytes (2^30). This
            // fits below int.MaxValue, but a larger factor would overflow before the assignment
            // happened.
            DEV_log_memory_size = 1024 * 1048576;
            DEV_log_files_capacity = 0;

            DEV_notes = true;
            DEV_notes_max_lines = 8;

            DEV_has_realtime_clock = true;
            DEV_can_calibrate_imu = false;
            DEV_has_gps_lap_timing = true;
            DEV_has_onscreen_log_review = false;
            DEV_has_performance_log = true;
            DEV_has_laps_log = false;
            DEV_has_shift_leds = false;
            DEV_can_receive_simulated_channels = true;
            DEV_has_combustion_channels = false;

            DEV_can_transmit_on_can1 = true;
            DEV_can_transmit_on_can2 = true;
            // Binary literal with value 3, meaning bits 0 and 1 are set.
            DEV_can_transmit_items_from_pc = 0b_0000_0011;
            DEV_max_number_of_tracks = 16;
            DEV_max_can_tx_msgs_per_second_per_bus = 3000;
            DEV_max_can_devices_list = 8;

            DEV_max_actions = 16;
            // Tests bit 3 (mask 0x0008) of the options register. A register of 0x0008 gives 16
            // math channels and 64 user flags; a register of 0 gives 8 and 32. Math tables and
            // bitfields are the same in both branches. The same bit is tested again for the
            // internal channels and the user flag channels below, so changing the mask means
            // changing all three tests.
            if ((device_id.options_register & (0x0001 << 3)) > 0)
            {
                DEV_max_math_channels = 16;
                DEV_max_math_tables_2d = 4;

                DEV_max_user_flags = 64;
                DEV_max_bitfields = 8;
            }
            else
            {
                DEV_max_math_channels = 8;
                DEV_max_math_tables_2d = 4;

                DEV_max_user_flags = 32;
                DEV_max_bitfields = 8;
            }
            DEV_max_user_counters = 8;
            DEV_max_engine_log_items = 32;

            DEV_can_update_gps_fw = false;
            DEV_can_update_usb_fw = true;

            DEV_password_protection = false;

            DEV_realtime_channels = true;
            DEV_can1_stream = true;
            DEV_can2_stream = true;
            DEV_rs232_stream = false;

            Add_SDM550_SDM700_Functions();

            Icon_Names = "VALRALIO_SDM700_icons_R1.bmp";
            Icon_FileNames = "VALRALIO_SDM700_icons_R1";
            // Sets up the first CAN bus on port 1 with message filtering, decoding modes, software
            // termination, TX start delay and a data timeout.
            CAN_Protocol CAN1 = new CAN_Protocol(this);
            CAN1.hardware.CAN_Port = 1;
            CAN1.hardware.OPTION_MSG_Filter = true;
            CAN1.hardware.OPTION_Decoding_Modes = true;
            // Registers three decoding modes as two arrays of equal length: the byte codes 0, 0xFF
            // and 9 together with their three display labels.
            CAN1.hardware.Set_Can_Decoding_Modes(new byte[] { 0, 0xFF, 9 }, new string[] { "Standard (fast)", "Manual (full)", "OBD2 (Auto)" });
            CAN1.hardware.OPTION_software_controlled_termination = true;
            CAN1.hardware.OPTION_TX_Start_Delay = true;
            CAN1.hardware.OPTION_Can_Data_Timeout = true;
            // Buses are added port 1 first, so CAN_Buses[0] is port 1 and CAN_Buses[1] is port 2.
            CAN_Buses.Add(CAN1);

            // Set up like CAN1 except that decoding modes are turned off, so no mode list is
            // registered for port 2.
            CAN_Protocol CAN2 = new CAN_Protocol(this);
            CAN2.hardware.CAN_Port = 2;
            CAN2.hardware.OPTION_MSG_Filter = true;
            CAN2.hardware.OPTION_Decoding_Modes = false;
            CAN2.hardware.OPTION_software_controlled_termination = true;
            CAN2.hardware.OPTION_TX_Start_Delay = true;
            CAN2.hardware.OPTION_Can_Data_Timeout = true;
            CAN_Buses.Add(CAN2);

            //--------------------------------------------
            //analogue inputs
            ANALOG_Input AN1 = new ANALOG_Input(this);
            // Inputs 1 to 4 share one pattern: a switchable 1 kΩ pull-up and a 0 to 5 V range.
            // Inputs 5 to 8 have no pull-up and a 0 to 16 V range. All eight allow the ratiometric
            // option.
            AN1.connector = "";
            AN1.pin = 5;
            AN1.input_number = 1;
            AN1.pull_up_available = 1;
            // Two states, off and 1 kΩ. The 1000 in pull_up_ohms matches the second label.
            AN1.pullup_states = new string[] { "OFF", "1kΩ" };
            AN1.pull_up_ohms = 1000;
            AN1.ratiometric_option_available = true;
            AN1.input_range = ANALOG_Input.INPUT_RANGE.zero_to_5V;

            ANALOG_Input AN2 = new ANALOG_Input(this);
            AN2.connector = "";
            AN2.pin = 6;
            AN2.input_number = 2;
            AN2.pull_up_available = 1;
            AN2.pullup_states = new string[] { "OFF", "1kΩ" };
            AN2.pull_up_ohms = 1000;
            AN2.ratiometric_option_available = true;
            AN2.input_range = ANALOG_Input.INPUT_RANGE.zero_to_5V;

            ANALOG_Input AN3 = new ANALOG_Input(this);
            AN3.connector = "";
            AN3.pin = 7;
            AN3.input_number = 3;
            AN3.pull_up_available = 1;
            AN3.pullup_states = new string[] { "OFF", "1kΩ" };
            AN3.pull_up_ohms = 1000;
            AN3.ratiometric_option_available = true;
            AN3.input_range = ANALOG_Input.INPUT_RANGE.zero_to_5V;

            ANALOG_Input AN4 = new ANALOG_Input(this);
            AN4.connector = "";
            AN4.pin = 11;
            AN4.input_number = 4;
            AN4.pull_up_available = 1;
            AN4.pullup_states = new string[] { "OFF", "1kΩ" };
            AN4.pull_up_ohms = 1000;
            AN4.ratiometric_option_available = true;
            AN4.input_range = ANALOG_Input.INPUT_RANGE.zero_to_5V;

            ANALOG_Input AN5 = new ANALOG_Input(this);
            AN5.connector = "";
            AN5.pin = 12;
            AN5.input_number = 5;
            // With pull_up_available at 0, no pullup_states array is set, so any code reading the
            // states must allow for whatever default ANALOG_Input provides.
            AN5.pull_up_available = 0;
            AN5.ratiometric_option_available = true;
            AN5.input_range = ANALOG_Input.INPUT_RANGE.zero_to_16V;

            ANALOG_Input AN6 = new ANALOG_Input(this);
            AN6.connector = "";
            AN6.pin = 13;
            AN6.input_number = 6;
            AN6.pull_up_available = 0;
            AN6.ratiometric_option_available = true;
            AN6.input_range = ANALOG_Input.INPUT_RANGE.zero_to_16V;

            ANALOG_Input AN7 = new ANALOG_Input(this);
            AN7.connector = "";
            AN7.pin = 17;
            AN7.input_number = 7;
            AN7.pull_up_available = 0;
            AN7.ratiometric_option_available = true;
            AN7.input_range = ANALOG_Input.INPUT_RANGE.zero_to_16V;

            ANALOG_Input AN8 = new ANALOG_Input(this);
            AN8.connector = "";
            AN8.pin = 18;
            AN8.input_number = 8;
            AN8.pull_up_available = 0;
            AN8.ratiometric_option_available = true;
            AN8.input_range = ANALOG_Input.INPUT_RANGE.zero_to_16V;

            // Added in input_number order, so list index = input_number − 1 (AN1 at index 0, AN8
            // at index 7).
            AN_Inputs.Add(AN1);
            AN_Inputs.Add(AN2);
            AN_Inputs.Add(AN3);
            AN_Inputs.Add(AN4);
            AN_Inputs.Add(AN5);
            AN_Inputs.Add(AN6);
            AN_Inputs.Add(AN7);
            AN_Inputs.Add(AN8);

            //--------------------------------------------
            //digital inputs
            DIGITAL_Input DI1 = new DIGITAL_Input(this);
            // Digital inputs 1 to 8 use the same pin numbers as analog inputs 1 to 8 (5, 6, 7, 11,
            // 12, 13, 17, 18), with the same pull-up layout. Inputs 9 and 10 add pins 19 and 26.
            DI1.connector = "";
            DI1.pin = 5;
            DI1.input_number = 1;
            DI1.pull_up_available = 1;
            DI1.pullup_states = new string[] { "OFF", "1kΩ" };

            DIGITAL_Input DI2 = new DIGITAL_Input(this);
            DI2.connector = "";
            DI2.pin = 6;
            DI2.input_number = 2;
            DI2.pull_up_available = 1;
            DI2.pullup_states = new string[] { "OFF", "1kΩ" };

            DIGITAL_Input DI3 = new DIGITAL_Input(this);
            DI3.connector = "";
            DI3.pin = 7;
            DI3.input_number = 3;
            DI3.pull_up_available = 1;
            DI3.pullup_states = new string[] { "OFF", "1kΩ" };

            DIGITAL_Input DI4 = new DIGITAL_Input(this);
            DI4.connector = "";
            DI4.pin = 11;
            DI4.input_number = 4;
            DI4.pull_up_available = 1;
            DI4.pullup_states = new string[] { "OFF", "1kΩ" };

            DIGITAL_Input DI5 = new DIGITAL_Input(this);
            DI5.connector = "";
            DI5.pin = 12;
            DI5.input_number = 5;
            DI5.pull_up_available = 0;

            DIGITAL_Input DI6 = new DIGITAL_Input(this);
            DI6.connector = "";
            DI6.pin = 13;
            DI6.input_number = 6;
            DI6.pull_up_available = 0;

            DIGITAL_Input DI7 = new DIGITAL_Input(this);
            DI7.connector = "";
            DI7.pin = 17;
            DI7.input_number = 7;
            DI7.pull_up_available = 0;

            DIGITAL_Input DI8 = new DIGITAL_Input(this);
            DI8.connector = "";
            DI8.pin = 18;
            DI8.input_number = 8;
            DI8.pull_up_available = 0;

            DIGITAL_Input DI9 = new DIGITAL_Input(this);
            DI9.connector = "";
            DI9.pin = 19;
            DI9.input_number = 9;
            DI9.pull_up_available = 1;
            // Unlike the two-entry OFF/1kΩ arrays, inputs 9 and 10 list one state only, "100kΩ
            // up", even though pull_up_available is 1.
            DI9.pullup_states = new string[] { "100kΩ up" };
            DIGITAL_Input DI10 = new DIGITAL_Input(this);
            DI10.connector = "";
            DI10.pin = 26;
            DI10.input_number = 10;
            DI10.pull_up_available = 1;
            DI10.pullup_states = new string[] { "100kΩ up" };

            // Added in input_number order, so DI_Inputs[i] has input_number i + 1, for ten
            // entries.
            DI_Inputs.Add(DI1);
            DI_Inputs.Add(DI2);
            DI_Inputs.Add(DI3);
            DI_Inputs.Add(DI4);
            DI_Inputs.Add(DI5);
            DI_Inputs.Add(DI6);
            DI_Inputs.Add(DI7);
            DI_Inputs.Add(DI8);
            DI_Inputs.Add(DI9);
            DI_Inputs.Add(DI10);

            //--------------------------------------------
            //Frequency inputs
            FREQUENCY_Input FI1 = new FREQUENCY_Input(this);
            // Frequency inputs are numbered separately from the analog and digital ones. FI1 is on
            // pin 7, the pin used by AN3 and DI3, and FI8 is on pin 26, the pin used by DI10.
            // Input numbers therefore cannot be matched across input kinds; compare pin values
            // instead.
            FI1.connector = "";
            FI1.pin = 7;
            FI1.input_number = 1;
            FI1.pull_up_available = 1;
            FI1.pullup_states = new string[] { "OFF", "1kΩ" };
            // Every frequency input is given the same 0.01 Hz resolution per bit.
            FI1.bit_freq_resolution_Hz = 0.01;
            // Only FI1 sets the pulse division, pulse count and edge options. FI2 to FI8 keep
            // whatever defaults FREQUENCY_Input gives these fields.
            FI1.pulse_division_option = true;
            FI1.pulse_count_option = true;
            FI1.edge_option = true;

            FREQUENCY_Input FI2 = new FREQUENCY_Input(this);
            FI2.connector = "";
            FI2.pin = 11;
            FI2.input_number = 2;
            FI2.pull_up_available = 1;
            FI2.pullup_states = new string[] { "OFF", "1kΩ" };
            FI2.bit_freq_resolution_Hz = 0.01;

            FREQUENCY_Input FI3 = new FREQUENCY_Input(this);
            FI3.connector = "";
            FI3.pin = 12;
            FI3.input_number = 3;
            FI3.pull_up_available = 1;
            FI3.pullup_states = new string[] { "OFF", "1kΩ" };
            FI3.bit_freq_resolution_Hz = 0.01;

            FREQUENCY_Input FI4 = new FREQUENCY_Input(this);
            FI4.connector = "";
            FI4.pin = 13;
            FI4.input_number = 4;
            FI4.pull_up_available = 1;
            FI4.pullup_states = new string[] { "OFF", "1kΩ" };
            FI4.bit_freq_resolution_Hz = 0.01;

            FREQUENCY_Input FI5 = new FREQUENCY_Input(this);
            FI5.connector = "";
            FI5.pin = 17;
            FI5.input_number = 5;
            FI5.pull_up_available = 0;
            FI5.bit_freq_resolution_Hz = 0.01;

            FREQUENCY_Input FI6 = new FREQUENCY_Input(this);
            FI6.connector = "";
            FI6.pin = 18;
            FI6.input_number = 6;
            FI6.pull_up_available = 0;
            FI6.bit_freq_resolution_Hz = 0.01;

            FREQUENCY_Input FI7 = new FREQUENCY_Input(this);
            FI7.connector = "";
            FI7.pin = 19;
            FI7.input_number = 7;
            FI7.pull_up_available = 0;
            FI7.bit_freq_resolution_Hz = 0.01;

            FREQUENCY_Input FI8 = new FREQUENCY_Input(this);
            FI8.connector = "";
            FI8.pin = 26;
            FI8.input_number = 8;
            FI8.pull_up_available = 0;
            FI8.bit_freq_resolution_Hz = 0.01;

            FREQ_Inputs.Add(FI1);
            FREQ_Inputs.Add(FI2);
            FREQ_Inputs.Add(FI3);
            FREQ_Inputs.Add(FI4);
            FREQ_Inputs.Add(FI5);
            FREQ_Inputs.Add(FI6);
            FREQ_Inputs.Add(FI7);
            FREQ_Inputs.Add(FI8);

            //--------------------------------------------
            //aux outputs
            AUX_Output AO1 = new AUX_Output(this);
            // Two high-side outputs. Output 1 is on pin 25 and output 2 on pin 24, so output
            // numbers and pin numbers run in opposite directions.
            AO1.connector = "";
            AO1.output_number = 1;
            AO1.pin = 25;
            AO1.is_high_side = true;

            AUX_Output AO2 = new AUX_Output(this);
            AO2.connector = "";
            AO2.output_number = 2;
            AO2.pin = 24;
            AO2.is_high_side = true;


            AUX_Outputs.Add(AO1);
            AUX_Outputs.Add(AO2);

            //--------------------------------------------
            //FET outputs
            LED_RGB FET1 = new LED_RGB(this);
            // The FET outputs are LED_RGB objects numbered 1 to 16, each marked dual-function. No
            // pin or connector is set on them here.
            FET1.led_number = 1;
            FET1.dual_function_available = true;


            LED_RGB FET2 = new LED_RGB(this);
            FET2.led_number = 2;
            FET2.dual_function_available = true;

            LED_RGB FET3 = new LED_RGB(this);
            FET3.led_number = 3;
            FET3.dual_function_available = true;

            LED_RGB FET4 = new LED_RGB(this);
            FET4.led_number = 4;
            FET4.dual_function_available = true;

            LED_RGB FET5 = new LED_RGB(this);
            FET5.led_number = 5;
            FET5.dual_function_available = true;

            LED_RGB FET6 = new LED_RGB(this);
            FET6.led_number = 6;
            FET6.dual_function_available = true;

            LED_RGB FET7 = new LED_RGB(this);
            FET7.led_number = 7;
            FET7.dual_function_available = true;

            LED_RGB FET8 = new LED_RGB(this);
            FET8.led_number = 8;
            FET8.dual_function_available = true;

            LED_RGB FET9 = new LED_RGB(this);
            FET9.led_number = 9;
            FET9.dual_function_available = true;

            LED_RGB FET10 = new LED_RGB(this);
            FET10.led_number = 10;
            FET10.dual_function_available = true;

            LED_RGB FET11 = new LED_RGB(this);
            FET11.led_number = 11;
            FET11.dual_function_available = true;

            LED_RGB FET12 = new LED_RGB(this);
            FET12.led_number = 12;
            FET12.dual_function_available = true;

            LED_RGB FET13 = new LED_RGB(this);
            FET13.led_number = 13;
            FET13.dual_function_available = true;

            LED_RGB FET14 = new LED_RGB(this);
            FET14.led_number = 14;
            FET14.dual_function_available = true;

            LED_RGB FET15 = new LED_RGB(this);
            FET15.led_number = 15;
            FET15.dual_function_available = true;

            LED_RGB FET16 = new LED_RGB(this);
            FET16.led_number = 16;
            FET16.dual_function_available = true;

            // Added in led_number order, so LED_Outputs[i] has led_number i + 1.
            LED_Outputs.Add(FET1);
            LED_Outputs.Add(FET2);
            LED_Outputs.Add(FET3);
            LED_Outputs.Add(FET4);
            LED_Outputs.Add(FET5);
            LED_Outputs.Add(FET6);
            LED_Outputs.Add(FET7);
            LED_Outputs.Add(FET8);
            LED_Outputs.Add(FET9);
            LED_Outputs.Add(FET10);
            LED_Outputs.Add(FET11);
            LED_Outputs.Add(FET12);
            LED_Outputs.Add(FET13);
            LED_Outputs.Add(FET14);
            LED_Outputs.Add(FET15);
            LED_Outputs.Add(FET16);

            //--------------------------------------------
            //Current channels
            int bus = 0;
            // The bus counter is handed out with bus++ as the third argument, giving each channel
            // its slot number. Channels 1 to 11 take slots 0 to 10. Counted by hand to the end:
            // with bit 3 set there are 71 channels across slots 0 to 73, with slots 38 to 40 left
            // empty.
            INT_Channels.Add(new INTERN_Channel("Group 1", this, bus++, "Channel 1", "Unit 1", (byte)36, (byte)3, (byte)0, (byte)3));
            INT_Channels.Add(new INTERN_Channel("Group 1", this, bus++, "Channel 2", "Unit 2", (byte)36, (byte)3, (byte)0, (byte)3));
            INT_Channels.Add(new INTERN_Channel("Group 1", this, bus++, "Channel 3", "Unit 3", (byte)0, (byte)0, (byte)0, (byte)0));
            INT_Channels.Add(new INTERN_Channel("Group 1", this, bus++, "Channel 4", "Unit 4", (byte)16, (byte)0, (byte)0, (byte)0));
            INT_Channels.Add(new INTERN_Channel("Group 1", this, bus++, "Channel 5", "Unit 5", (byte)30, (byte)0, (byte)0, (byte)0));
            INT_Channels.Add(new INTERN_Channel("Group 2", this, bus++, "Channel 6", "Unit 6", (byte)6, (byte)0, (byte)0, (byte)0, true));
            INT_Channels.Add(new INTERN_Channel("Group 2", this, bus++, "Channel 7", "Unit 7", (byte)32, (byte)0, (byte)0, (byte)0, true));
            INT_Channels.Add(new INTERN_Channel("Group 2", this, bus++, "Channel 8", "Unit 8", (byte)27, (byte)1, (byte)0, (byte)1));
            INT_Channels.Add(new INTERN_Channel("Group 2", this, bus++, "Channel 9", "Unit 9", (byte)6, (byte)0, (byte)0, (byte)0, true));
            INT_Channels.Add(new INTERN_Channel("Group 2", this, bus++, "Channel 10", "Unit 10", (byte)32, (byte)0, (byte)0, (byte)0, true));
            INT_Channels.Add(new INTERN_Channel("Group 2", this, bus++, "Channel 11", "Unit 11", (byte)27, (byte)1, (byte)0, (byte)1));
            // Channels 12 to 17 exist only when bit 3 is set, and take slots 11 to 16.
            if ((device_id.options_register & (0x0001 << 3)) > 0)
            {
                INT_Channels.Add(new INTERN_Channel("Group 2", this, bus++, "Channel 12", "Unit 12", (byte)6, (byte)0, (byte)0, (byte)0, true));
                INT_Channels.Add(new INTERN_Channel("Group 2", this, bus++, "Channel 13", "Unit 13", (byte)32, (byte)0, (byte)0, (byte)0, true));
                INT_Channels.Add(new INTERN_Channel("Group 2", this, bus++, "Channel 14", "Unit 14", (byte)27, (byte)1, (byte)0, (byte)1));
                INT_Channels.Add(new INTERN_Channel("Group 2", this, bus++, "Channel 15", "Unit 15", (byte)6, (byte)0, (byte)0, (byte)0, true));
                INT_Channels.Add(new INTERN_Channel("Group 2", this, bus++, "Channel 16", "Unit 16", (byte)32, (byte)0, (byte)0, (byte)0, true));
                INT_Channels.Add(new INTERN_Channel("Group 2", this, bus++, "Channel 17", "Unit 17", (byte)27, (byte)1, (byte)0, (byte)1));
            }
            else
            {
                // Jumps over the six slots the optional channels would have used. Channel 18 then
                // gets slot 17 whether or not the option is present, so slot numbers do not depend
                // on the option.
                bus += 6;
            }
            INT_Channels.Add(new INTERN_Channel("Group 2", this, bus++, "Channel 18", "Unit 18", (byte)5, (byte)0, (byte)0, (byte)0, true));
            INT_Channels.Add(new INTERN_Channel("Group 2", this, bus++, "Channel 19", "Unit 19", (byte)32, (byte)0, (byte)0, (byte)0, true));
            INT_Channels.Add(new INTERN_Channel("Group 2", this, bus++, "Channel 20", "Unit 20", (byte)32, (byte)0, (byte)0, (byte)0, true));
            INT_Channels.Add(new INTERN_Channel("Group 2", this, bus++, "Channel 21", "Unit 21", (byte)32, (byte)2, (byte)0, (byte)2, true));

            // First alarm flag word, at slot 21. It is stored in the builtinalarms1 field as well
            // as in INT_Channels, so other code can reach it directly.
            builtinalarms1 = new INTERN_Channel(cn.name_EXTERNAL_ALARM_FLAGS, this, bus++, cn.name_CURRENT_ALARM_1, cn.unit_FLAG, (byte)38, (byte)0, (byte)0, (byte)0);
            INT_Channels.Add(builtinalarms1);
            // Each of external alarms 1 to 16 is one bit of the 16-bit mask, from bit 0 (0x0001)
            // to bit 15 (0x8000), so this word holds exactly sixteen alarms.
            FlagChannel FC133_1 = new FlagChannel(builtinalarms1, cn.name_EXTERNAL_ALARM_1, (ushort)(0x0001 << 0), false, false, (byte)2);
            builtinalarms1.FLAGS.Add(FC133_1);
            FlagChannel FC133_2 = new FlagChannel(builtinalarms1, cn.name_EXTERNAL_ALARM_2, (ushort)(0x0001 << 1), false, false, (byte)2);
            builtinalarms1.FLAGS.Add(FC133_2);
            FlagChannel FC133_3 = new FlagChannel(builtinalarms1, cn.name_EXTERNAL_ALARM_3, (ushort)(0x0001 << 2), false, false, (byte)2);
            builtinalarms1.FLAGS.Add(FC133_3);
            FlagChannel FC133_4 = new FlagChannel(builtinalarms1, cn.name_EXTERNAL_ALARM_4, (ushort)(0x0001 << 3), false, false, (byte)2);
            builtinalarms1.FLAGS.Add(FC133_4);
            FlagChannel FC133_5 = new FlagChannel(builtinalarms1, cn.name_EXTERNAL_ALARM_5, (ushort)(0x0001 << 4), false, false, (byte)2);
            builtinalarms1.FLAGS.Add(FC133_5);
            FlagChannel FC133_6 = new FlagChannel(builtinalarms1, cn.name_EXTERNAL_ALARM_6, (ushort)(0x0001 << 5), false, false, (byte)2);
            builtinalarms1.FLAGS.Add(FC133_6);
            FlagChannel FC133_7 = new FlagChannel(builtinalarms1, cn.name_EXTERNAL_ALARM_7, (ushort)(0x0001 << 6), false, false, (byte)2);
            builtinalarms1.FLAGS.Add(FC133_7);
            FlagChannel FC133_8 = new FlagChannel(builtinalarms1, cn.name_EXTERNAL_ALARM_8, (ushort)(0x0001 << 7), false, false, (byte)2);
            builtinalarms1.FLAGS.Add(FC133_8);
            FlagChannel FC133_9 = new FlagChannel(builtinalarms1, cn.name_EXTERNAL_ALARM_9, (ushort)(0x0001 << 8), false, false, (byte)2);
            builtinalarms1.FLAGS.Add(FC133_9);
            FlagChannel FC133_10 = new FlagChannel(builtinalarms1, cn.name_EXTERNAL_ALARM_10, (ushort)(0x0001 << 9), false, false, (byte)2);
            builtinalarms1.FLAGS.Add(FC133_10);
            FlagChannel FC133_11 = new FlagChannel(builtinalarms1, cn.name_EXTERNAL_ALARM_11, (ushort)(0x0001 << 10), false, false, (byte)2);
            builtinalarms1.FLAGS.Add(FC133_11);
            FlagChannel FC133_12 = new FlagChannel(builtinalarms1, cn.name_EXTERNAL_ALARM_12, (ushort)(0x0001 << 11), false, false, (byte)2);
            builtinalarms1.FLAGS.Add(FC133_12);
            FlagChannel FC133_13 = new FlagChannel(builtinalarms1, cn.name_EXTERNAL_ALARM_13, (ushort)(0x0001 << 12), false, false, (byte)2);
            builtinalarms1.FLAGS.Add(FC133_13);
            FlagChannel FC133_14 = new FlagChannel(builtinalarms1, cn.name_EXTERNAL_ALARM_14, (ushort)(0x0001 << 13), false, false, (byte)2);
            builtinalarms1.FLAGS.Add(FC133_14);
            FlagChannel FC133_15 = new FlagChannel(builtinalarms1, cn.name_EXTERNAL_ALARM_15, (ushort)(0x0001 << 14), false, false, (byte)2);
            builtinalarms1.FLAGS.Add(FC133_15);
            FlagChannel FC133_16 = new FlagChannel(builtinalarms1, cn.name_EXTERNAL_ALARM_16, (ushort)(0x0001 << 15), false, false, (byte)2);
            builtinalarms1.FLAGS.Add(FC133_16);

            // Second alarm flag word, at slot 22. It defines alarms 17 to 22 only, on bits 0 to 5
            // (masks 0x0001 to 0x0020). Bits 6 to 15 have no FlagChannel.
            builtinalarms2 = new INTERN_Channel(cn.name_EXTERNAL_ALARM_FLAGS, this, bus++, cn.name_CURRENT_ALARM_2, cn.unit_FLAG, (byte)38, (byte)0, (byte)0, (byte)0);
            INT_Channels.Add(builtinalarms2);
            FlagChannel FC134_1 = new FlagChannel(builtinalarms2, cn.name_EXTERNAL_ALARM_17, (ushort)(0x0001 << 0), false, false, (byte)2);
            builtinalarms2.FLAGS.Add(FC134_1);
            FlagChannel FC134_2 = new FlagChannel(builtinalarms2, cn.name_EXTERNAL_ALARM_18, (ushort)(0x0001 << 1), false, false, (byte)2);
            builtinalarms2.FLAGS.Add(FC134_2);
            FlagChannel FC134_3 = new FlagChannel(builtinalarms2, cn.name_EXTERNAL_ALARM_19, (ushort)(0x0001 << 2), false, false, (byte)2);
            builtinalarms2.FLAGS.Add(FC134_3);
            FlagChannel FC134_4 = new FlagChannel(builtinalarms2, cn.name_EXTERNAL_ALARM_20, (ushort)(0x0001 << 3), false, false, (byte)2);
            builtinalarms2.FLAGS.Add(FC134_4);
            FlagChannel FC134_5 = new FlagChannel(builtinalarms2, cn.name_EXTERNAL_ALARM_21, (ushort)(0x0001 << 4), false, false, (byte)2);
            builtinalarms2.FLAGS.Add(FC134_5);
            FlagChannel FC134_6 = new FlagChannel(builtinalarms2, cn.name_EXTERNAL_ALARM_22, (ushort)(0x0001 << 5), false, false, (byte)2);
            builtinalarms2.FLAGS.Add(FC134_6);

            // User flag channels 1–32 and 33–64 always exist, at slots 23 and 24.
            uflags1 = new INTERN_Channel(cn.name_EXTERNAL_ALARM_FLAGS, this, bus++, cn.name_USER_FLAGS_1_32, cn.unit_FLAG, (byte)28, (byte)0, (byte)0, (byte)0);
            INT_Channels.Add(uflags1);
            uflags2 = new INTERN_Channel(cn.name_EXTERNAL_ALARM_FLAGS, this, bus++, cn.name_USER_FLAGS_33_64, cn.unit_FLAG, (byte)28, (byte)0, (byte)0, (byte)0);
            INT_Channels.Add(uflags2);

            // With bit 3 set, the 65–96 and 97–128 flag channels take slots 25 and 26.
            if ((device_id.options_register & (0x0001 << 3)) > 0)
            {
                uflags3 = new INTERN_Channel(cn.name_EXTERNAL_ALARM_FLAGS, this, bus++, cn.name_USER_FLAGS_65_96, cn.unit_FLAG, (byte)28, (byte)0, (byte)0, (byte)0);
                INT_Channels.Add(uflags3);
                uflags4 = new INTERN_Channel(cn.name_EXTERNAL_ALARM_FLAGS, this, bus++, cn.name_USER_FLAGS_97_128, cn.unit_FLAG, (byte)28, (byte)0, (byte)0, (byte)0);
                INT_Channels.Add(uflags4);
            }
            else
            {
                // Skips slots 25 and 26 so that USR_BEEP, EXT_LOGGING and TIME stay at slots 27,
                // 28 and 29 in both cases.
                bus += 2;
            }
          
            INT_Channels.Add(new INTERN_Channel(cn.name_EXTERNAL_ALARM_FLAGS, this, bus++, cn.name_USR_BEEP, cn.unit_FLAG, (byte)28, (byte)0, (byte)0, (byte)0));
            INT_Channels.Add(new INTERN_Channel(cn.name_EXTERNAL_ALARM_FLAGS, this, bus++, cn.name_EXT_LOGGING, cn.unit_FLAG, (byte)28, (byte)0, (byte)0, (byte)0));
            INT_Channels.Add(new INTERN_Channel(cn.name_EXTERNAL_ALARM_FLAGS, this, bus++, cn.name_TIME, cn.unit_TIME, (byte)0, (byte)0, (byte)0, (byte)0));

            // Group 3 starts at slot 30. Channels 22 to 29 take slots 30 to 37.
            INT_Channels.Add(new INTERN_Channel("Group 3", this, bus++, "Channel 22", "Unit 22", (byte)0, (byte)0, (byte)0, (byte)0));
            INT_Channels.Add(new INTERN_Channel("Group 3", this, bus++, "Channel 23", "Unit 23", (byte)32, (byte)2, (byte)0, (byte)2, true));
            INT_Channels.Add(new INTERN_Channel("Group 3", this, bus++, "Channel 24", "Unit 24", (byte)6, (byte)0, (byte)0, (byte)0));
            INT_Channels.Add(new INTERN_Channel("Group 3", this, bus++, "Channel 25", "Unit 25", (byte)32, (byte)2, (byte)0, (byte)2, true));
            INT_Channels.Add(new INTERN_Channel("Group 3", this, bus++, "Channel 26", "Unit 26", (byte)0, (byte)0, (byte)0, (byte)0));
            INT_Channels.Add(new INTERN_Channel("Group 3", this, bus++, "Channel 27", "Unit 27", (byte)32, (byte)2, (byte)0, (byte)2, true));
            INT_Channels.Add(new INTERN_Channel("Group 3", this, bus++, "Channel 28", "Unit 28", (byte)32, (byte)2, (byte)0, (byte)2, true));
            INT_Channels.Add(new INTERN_Channel("Group 3", this, bus++, "Channel 29", "Unit 29", (byte)6, (byte)0, (byte)0, (byte)0));
            // Leaves slots 38, 39 and 40 unused in every configuration. Channels 30 to 32 take
            // slots 41 to 43, and inserting a channel here would shift every later slot.
            bus += 3;
            INT_Channels.Add(new INTERN_Channel("Group 3", this, bus++, "Channel 30", "Unit 30", (byte)32, (byte)2, (byte)0, (byte)2));
            INT_Channels.Add(new INTERN_Channel("Group 3", this, bus++, "Channel 31", "Unit 31", (byte)6, (byte)0, (byte)0, (byte)0));
            INT_Channels.Add(new INTERN_Channel("Group 3", this, bus++, "Channel 32", "Unit 32", (byte)6, (byte)0, (byte)0, (byte)0));

            // Group 4 holds sixteen channels, 33 to 48, at slots 44 to 59.
            INT_Channels.Add(new INTERN_Channel("Group 4", this, bus++, "Channel 33", "Unit 33", (byte)19, (byte)3, (byte)0, (byte)2));
            INT_Channels.Add(new INTERN_Channel("Group 4", this, bus++, "Channel 34", "Unit 34", (byte)19, (byte)3, (byte)0, (byte)2));
            INT_Channels.Add(new INTERN_Channel("Group 4", this, bus++, "Channel 35", "Unit 35", (byte)19, (byte)3, (byte)0, (byte)2));
            INT_Channels.Add(new INTERN_Channel("Group 4", this, bus++, "Channel 36", "Unit 36", (byte)19, (byte)3, (byte)0, (byte)2));
            INT_Channels.Add(new INTERN_Channel("Group 4", this, bus++, "Channel 37", "Unit 37", (byte)19, (byte)3, (byte)0, (byte)2));
            INT_Channels.Add(new INTERN_Channel("Group 4", this, bus++, "Channel 38", "Unit 38", (byte)19, (byte)3, (byte)0, (byte)2));
            INT_Channels.Add(new INTERN_Channel("Group 4", this, bus++, "Channel 39", "Unit 39", (byte)19, (byte)3, (byte)0, (byte)2));
            INT_Channels.Add(new INTERN_Channel("Group 4", this, bus++, "Channel 40", "Unit 40", (byte)2, (byte)1, (byte)0, (byte)1));
            INT_Channels.Add(new INTERN_Channel("Group 4", this, bus++, "Channel 41", "Unit 41", (byte)2, (byte)1, (byte)0, (byte)1));
            INT_Channels.Add(new INTERN_Channel("Group 4", this, bus++, "Channel 42", "Unit 42", (byte)2, (byte)1, (byte)0, (byte)1));
            INT_Channels.Add(new INTERN_Channel("Group 4", this, bus++, "Channel 43", "Unit 43", (byte)1, (byte)1, (byte)0, (byte)1));
            INT_Channels.Add(new INTERN_Channel("Group 4", this, bus++, "Channel 44", "Unit 44", (byte)1, (byte)1, (byte)0, (byte)1));
            INT_Channels.Add(new INTERN_Channel("Group 4", this, bus++, "Channel 45", "Unit 45", (byte)1, (byte)1, (byte)0, (byte)1));
            INT_Channels.Add(new INTERN_Channel("Group 4", this, bus++, "Channel 46", "Unit 46", (byte)0, (byte)0, (byte)0, (byte)0));
            INT_Channels.Add(new INTERN_Channel("Group 4", this, bus++, "Channel 47", "Unit 47", (byte)22, (byte)1, (byte)0, (byte)1));
            INT_Channels.Add(new INTERN_Channel("Group 4", this, bus++, "Channel 48", "Unit 48", (byte)35, (byte)1, (byte)0, (byte)1));

            // Group 5, channels 49 to 57, takes slots 60 to 68. Channels 49, 52 and 54 pass their
            // channel name in the unit argument too, so the same text appears in both places.
            INT_Channels.Add(new INTERN_Channel("Group 5", this, bus++, "Channel 49", "Channel 49", (byte)27, (byte)2, (byte)0, (byte)1, true));
            INT_Channels.Add(new INTERN_Channel("Group 5", this, bus++, "Channel 50", "Unit 50", (byte)1, (byte)7, (byte)0, (byte)6, true));
            INT_Channels.Add(new INTERN_Channel("Group 5", this, bus++, "Channel 51", "Unit 51", (byte)1, (byte)7, (byte)0, (byte)6, true));
            INT_Channels.Add(new INTERN_Channel("Group 5", this, bus++, "Channel 52", "Channel 52", (byte)6, (byte)2, (byte)0, (byte)2, true));
            INT_Channels.Add(new INTERN_Channel("Group 5", this, bus++, "Channel 53", "Unit 53", (byte)1, (byte)2, (byte)0, (byte)1, true));
            INT_Channels.Add(new INTERN_Channel("Group 5", this, bus++, "Channel 54", "Channel 54", (byte)6, (byte)1, (byte)0, (byte)0));
            INT_Channels.Add(new INTERN_Channel("Group 5", this, bus++, "Channel 55", "Unit 55", (byte)0, (byte)0, (byte)0, (byte)0));
            INT_Channels.Add(new INTERN_Channel("Group 5", this, bus++, "Channel 56", "Unit 56", (byte)0, (byte)0, (byte)0, (byte)0));
            INT_Channels.Add(new INTERN_Channel("Group 5", this, bus++, "Channel 57", "Unit 57", (byte)6, (byte)1, (byte)0, (byte)1));

            // Group 6, channels 58 to 61, takes slots 69 to 72. Channels 59 and 61 get an empty
            // unit.
            INT_Channels.Add(new INTERN_Channel("Group 6", this, bus++, "Channel 58", "Unit 58", (byte)16, (byte)0, (byte)0, (byte)0));
            INT_Channels.Add(new INTERN_Channel("Group 6", this, bus++, "Channel 59", "", (byte)10, (byte)0, (byte)0, (byte)0));
            INT_Channels.Add(new INTERN_Channel("Group 6", this, bus++, "Channel 60", "Unit 60", (byte)16, (byte)0, (byte)0, (byte)0));
            INT_Channels.Add(new INTERN_Channel("Group 6", this, bus++, "Channel 61", "", (byte)10, (byte)0, (byte)0, (byte)0));

            // The status channel takes the last slot, 73. It is built first, then given its flags,
            // and added to INT_Channels last.
            INTERN_Channel status_channel = new INTERN_Channel(cn.name_EXTERNAL_ALARM_FLAGS, this, bus++, "Channel 62", "Unit 62", (byte)0, (byte)0, (byte)0, (byte)0);
            // The third argument here is the plain value 0, 1, 2, 3 or 32, not a single-bit mask
            // like the alarm flags use. The fourth argument is true. How these are read is defined
            // in FlagChannel.
            FlagChannel SF1 = new FlagChannel(status_channel, "State 1", (ushort)0, true, false, (byte)2);
            FlagChannel SF2 = new FlagChannel(status_channel, "State 2", (ushort)1, true, false, (byte)1);
            FlagChannel SF3 = new FlagChannel(status_channel, "State 3", (ushort)2, true, false, (byte)0);
            FlagChannel SF4 = new FlagChannel(status_channel, "State 4", (ushort)3, true, false, (byte)3);
            FlagChannel SF5 = new FlagChannel(status_channel, "State 5", (ushort)32, true, false, (byte)0);
            status_channel.FLAGS.Add(SF1);
            status_channel.FLAGS.Add(SF2);
            status_channel.FLAGS.Add(SF3);
            status_channel.FLAGS.Add(SF4);
            status_channel.FLAGS.Add(SF5);
            INT_Channels.Add(status_channel);

            // 74 equals the value bus reaches after the status channel: slots 0 to 73, including
            // the empty slots.
            DEV_internal_channel_positions = 74;

            //--------------------------------------------
            //Math functions
            Math_Operators.AddRange(new String[] { cn.name_MULTIPLY, cn.name_DIVIDE, cn.name_ADD, cn.name_SUBTRACT, cn.name_GREATER, cn.name_LESS, cn.name_GREATER_EQUAL, cn.name_LESS_EQUAL, cn.name_EQUALS, cn.name_NOT_EQUAL });
            Math_Functions.AddRange(new String[] {  cn.name_GEAR_RATIO_correction,
                                                    cn.name_FI_pulse_per_rev_correction,
                                            cn.name_INVERT,
                                            cn.name_SQR_ROOT,
                                            cn.name_SINE,
                                            cn.name_COSINE,
                                            cn.name_TANGENT,
                                            cn.name_FILTER,
                                            cn.name_INTEGRATE });

            //--------------------------------------------
            //Actions
            ACTION_Ids.Add(1);
            // Ids and names are appended in pairs, so the same index in ACTION_Ids and
            // ACTION_Names describes one action. The ids are not sorted (17 follows 5, and 19
            // follows 8), so look an id up by its position rather than assuming numeric order.
            ACTION_Names.Add("NULLIFY");
            ACTION_Ids.Add(2);
            ACTION_Names.Add("Log Marker");
            ACTION_Ids.Add(5);
            ACTION_Names.Add("Next Page");
            ACTION_Ids.Add(17);
            ACTION_Names.Add("GPIO Config");
            ACTION_Ids.Add(7);
            ACTION_Names.Add("Previous Page");
            ACTION_Ids.Add(8);
            ACTION_Names.Add("Select Page");
            ACTION_Ids.Add(19);
            ACTION_Names.Add("Send CAN Message");
            ACTION_Ids.Add(9);
            ACTION_Names.Add("Decrement");
            ACTION_Ids.Add(10);
            ACTION_Names.Add("Increment");
            ACTION_Ids.Add(11);
            ACTION_Names.Add("Set Alarm");
            ACTION_Ids.Add(12);
            ACTION_Names.Add("Reset Alarm");
            ACTION_Ids.Add(13);
            ACTION_Names.Add("Flip Alarm");

            // Loads the function definitions from the embedded SDM550 text resource. If that
            // resource is not found, this returns without doing anything, and the pages below are
            // built without those settings.
            Initialise_Function_Settings(0);

            //-------------------------------------------------
            //Configuration pages
            //must read the static text file and assign the function settings
            //before any custom configuration pages are created
            int pageptr = 0;
            // pageptr tracks the index of the page just added to Pages_Selection. After the blank
            // page it is 1, which is where P202 lands next, so Pages_Selection[pageptr] below is
            // P202 itself.
            Pages_Selection.Add(new Display_Page_V2(this, "", false, 1, true, "BLANK PAGE", false)); pageptr++; //blank page
            // Page 202 takes two flag-source settings: a start/stop flag and a marker flag for log
            // 1.
            Display_Page_V2 P202 = new Display_Page_V2(this, "LIVE DATA LOG", true, 202, false,"User configurable log of live and calculated data"); //user created page
            Pages_Selection.Add(P202);
            ((Display_Page_V2)Pages_Selection[pageptr]).Settings.Add(new Display_Page_Setting_V2(this, P202, "LOG DATA 1 START STOP FLAG", Display_Page_Setting_V2.Page_Setting_Type.DATA_FLAG_SOURCE));
            ((Display_Page_V2)Pages_Selection[pageptr]).Settings.Add(new Display_Page_Setting_V2(this, P202, "LOG DATA 1 MARKER FLAG", Display_Page_Setting_V2.Page_Setting_Type.DATA_FLAG_SOURCE));

            // Index 2 is page 201, which is added without any settings.
            pageptr++;
            Pages_Selection.Add(new Display_Page_V2(this, "LIVE DATA LOG: User F13-O16", true, 201, false, "User configurable log of live and calculated data.")); //user created page

            // Index 3 is the GPS lap timing page 210. Its settings are one data-flag source, one
            // track-type setting with the short value 3, and sixteen flag sources for lap events
            // and resets. Adding a page earlier in this sequence means bumping pageptr, or these
            // settings land on the wrong page.
            pageptr++;
            Display_Page_V2 P210 = new Display_Page_V2(this, "GPS LAP TIMING", true, 210, false, "Configurable GPS Lap Timing Page",true); //user created page
            Pages_Selection.Add(P210);
            ((Display_Page_V2)Pages_Selection[pageptr]).Settings.Add(new Display_Page_Setting_V2(this, P210, "LAP COUNTER DISPLAY", Display_Page_Setting_V2.Page_Setting_Type.DATA_FLAG_SOURCE));
            ((Display_Page_V2)Pages_Selection[pageptr]).Settings.Add(new Display_Page_Setting_V2(this, P210, "Gate Size", cn.name_TrackType, (short)3));
            ((Display_Page_V2)Pages_Selection[pageptr]).Settings.Add(new Display_Page_Setting_V2(this, P210, cn.name_LAPS_LEDS_executed, Display_Page_Setting_V2.Page_Setting_Type.FLAG_SOURCE));
            ((Display_Page_V2)Pages_Selection[pageptr]).Settings.Add(new Display_Page_Setting_V2(this, P210, cn.name_TRACK_SLAVE_executed, Display_Page_Setting_V2.Page_Setting_Type.FLAG_SOURCE));
            ((Display_Page_V2)Pages_Selection[pageptr]).Settings.Add(new Display_Page_Setting_V2(this, P210, cn.name_MANUAL_LAP_executed, Display_Page_Setting_V2.Page_Setting_Type.FLAG_SOURCE));
            ((Display_Page_V2)Pages_Selection[pageptr]).Settings.Add(new Display_Page_Setting_V2(this, P210, cn.name_MANUAL_STINT_executed, Display_Page_Setting_V2.Page_Setting_Type.FLAG_SOURCE));
            ((Display_Page_V2)Pages_Selection[pageptr]).Settings.Add(new Display_Page_Setting_V2(this, P210, cn.name_LAP_RESET_executed, Display_Page_Setting_V2.Page_Setting_Type.FLAG_SOURCE));
            ((Display_Page_V2)Pages_Selection[pageptr]).Settings.Add(new Display_Page_Setting_V2(this, P210, cn.name_CAUTION, Display_Page_Setting_V2.Page_Setting_Type.FLAG_SOURCE));
            ((Display_Page_V2)Pages_Selection[pageptr]).Settings.Add(new Display_Page_Setting_V2(this, P210, cn.name_RANGE2, Display_Page_Setting_V2.Page_Setting_Type.FLAG_SOURCE));
            ((Display_Page_V2)Pages_Selection[pageptr]).Settings.Add(new Display_Page_Setting_V2(this, P210, cn.name_RANGE3, Display_Page_Setting_V2.Page_Setting_Type.FLAG_SOURCE));
            ((Display_Page_V2)Pages_Selection[pageptr]).Settings.Add(new Display_Page_Setting_V2(this, P210, cn.name_YELLOW_FLAG_executed, Display_Page_Setting_V2.Page_Setting_Type.FLAG_SOURCE));
            ((Display_Page_V2)Pages_Selection[pageptr]).Settings.Add(new Display_Page_Setting_V2(this, P210, cn.name_SLOW_ZONE_executed, Display_Page_Setting_V2.Page_Setting_Type.FLAG_SOURCE));
            ((Display_Page_V2)Pages_Selection[pageptr]).Settings.Add(new Display_Page_Setting_V2(this, P210, cn.name_CLEAR_WIDOW_executed, Display_Page_Setting_V2.Page_Setting_Type.FLAG_SOURCE));
            ((Display_Page_V2)Pages_Selection[pageptr]).Settings.Add(new Display_Page_Setting_V2(this, P210, cn.name_BEST_LAP_executed, Display_Page_Setting_V2.Page_Setting_Type.FLAG_SOURCE));
            ((Display_Page_V2)Pages_Selection[pageptr]).Settings.Add(new Display_Page_Setting_V2(this, P210, cn.name_WORST_LAP_executed, Display_Page_Setting_V2.Page_Setting_Type.FLAG_SOURCE));
            ((Display_Page_V2)Pages_Selection[pageptr]).Settings.Add(new Display_Page_Setting_V2(this, P210, cn.name_RESET_BEST_executed, Display_Page_Setting_V2.Page_Setting_Type.FLAG_SOURCE));
            ((Display_Page_V2)Pages_Selection[pageptr]).Settings.Add(new Display_Page_Setting_V2(this, P210, cn.name_RESET_WORST_executed, Display_Page_Setting_V2.Page_Setting_Type.FLAG_SOURCE));
            ((Display_Page_V2)Pages_Selection[pageptr]).Settings.Add(new Display_Page_Setting_V2(this, P210, cn.name_RESET_TIMER_executed, Display_Page_Setting_V2.Page_Setting_Type.FLAG_SOURCE));
           
            pageptr++;
            // The opening display page is built by the Display_Page_V2 constructor from selection
            // entry 0, the blank page, instead of adding that selection entry itself.
            Display_Pages.Add(new Display_Page_V2(this, (Display_Page_V2)Pages_Selection[0]));//place a blank page in opening page position

            // Two default-constructed colour themes.
            COLOR_Themes.Add(new ColorTheme());
            COLOR_Themes.Add(new ColorTheme());
        }

        /// <summary>
        /// Lays the fixed media items out in flash one after another, starting at address 0. Each
        /// item's length is rounded up to a whole number of 4 KiB (0x1000) blocks before the next
        /// address is computed. The list is refilled in order (firmware, icons, fonts, three
        /// bitmaps), and the return value is a text report of each item's address and length.
        /// </summary>
        public override string Initialise_System_MediaItemsList(ref List<MediaItem> mlist)
        {
            string txt="";
            // Empties an existing list so that a repeated call rebuilds it from scratch instead of
            // appending duplicates.
            if (mlist != null)
            {
                mlist.Clear();
            }

            //construct the compulsory dymanic items
            // firmware
            UInt32 address = 0;
            // The firmware entry comes first, at address 0, with L1 coding, stride 3 and zero
            // width, height and count.
            MediaItem fw = new MediaItem();
            fw.TYPE = default(MediaItem.dtype);
            fw.width = 0;
            fw.height = 0;
            fw.stride = 3;
            fw.count = 0;
            fw.coding = MediaItem.encoding.L1;
            fw.flash_address = address;
            mlist.Add(fw);
            // The report records the unrounded length. Only the address advance uses the rounded
            // length.
            int l = (int)fw.lengthbytes;
            txt += ", " + fw.width.ToString() + " x " + fw.height.ToString() + " x " + fw.stride.ToString() + ", " + "Address: 0x" + address.ToString("X8") + ", Length: " + l.ToString() + "\r\n";
            // Rounds up to the next 4 KiB boundary. For example, a length of 5000 gives 5000 %
            // 4096 = 904, so (5000 / 4096 + 1) * 4096 = 8192. A length of 8192 or 0 is left
            // unchanged.
            if (l % 0x1000 != 0)
            {//make file consume intergal numbers of blocks to 4kB
              l = ((l / 0x1000) + 1) * 0x1000;
            }
            address += (uint)l;

            //icon and cursor library
            MediaItem icons = new MediaItem();
            // Loads the icon bitmap from the program's embedded resources.
            icons.Set_Binary_Data(MediaItem.Get_Binary_Data_From_Resources("VALRALIO_SDM550_Icons.bmp"));
            icons.TYPE = MediaItem.dtype.ICON;
            icons.width = 60;
            icons.height = 60;
            // At 4 bits per pixel, two pixels fit in a byte, so a 60-pixel row is 30 bytes.
            icons.stride = (byte)(icons.width / 2); //L4 = 4 bits per pixel
            // The number of icons comes from the data length, since each icon is 60 × 30 = 1800
            // bytes. For example, 36,000 bytes gives 20 icons. The result is cast to byte, so more
            // than 255 icons would wrap around.
            icons.count = (byte)(icons.lengthbytes / ((uint)icons.height * icons.stride));// need to calculate actual count - icon size is fixed
            icons.coding = MediaItem.encoding.L4;
            icons.flash_address = address;
            mlist.Add(icons);
            int len = (int)icons.lengthbytes;
            txt += "Icons, " + "Address: 0x" + address.ToString("X8") + ", Length: " + len.ToString() + "\r\n";
            if (len % 0x1000 != 0)
            {//make file consume intergal numbers of blocks to 4kB
                len = ((len / 0x1000) + 1) * 0x1000;
            }
            address += (uint)len;

            //fixed width font library
            MediaItem fwm04 = new MediaItem();
            // The font item gets a fixed count of 19 and L4 coding. Its width, height and stride
            // are not set here.
            fwm04.Set_Binary_Data(MediaItem.Get_Binary_Data_From_Resources("DejaVuSansMono.bmp"));
            fwm04.TYPE = MediaItem.dtype.FONT;
            fwm04.count = 19;
            fwm04.coding = MediaItem.encoding.L4;
            fwm04.flash_address = address;
            mlist.Add(fwm04);
            len = (int)fwm04.lengthbytes;
            txt += "Fonts" + ", " + "Address: 0x" + address.ToString("X8") + ", Length: " + len.ToString() + "\r\n";
            if (len % 0x1000 != 0)
            {//make file consume intergal numbers of blocks to 4kB
                len = ((len / 0x1000) + 1) * 0x1000;
            }
            address += (uint)len;

            //build in images
            //cursor_clear_alarms
            MediaItem img1 = new MediaItem();
            img1.Set_Binary_Data(MediaItem.Get_Binary_Data_From_Resources("VALRALIO_reset_alarms_128_128.bmp"));
            img1.TYPE = MediaItem.dtype.BITMAP;
            // (126 + 1) / 2 = 63 bytes per row. The + 1 rounds odd widths up so the last half-byte
            // pixel still fits, for example 125 → 63.
            img1.width = 126;
            img1.height = 125;
            img1.stride = (byte)((img1.width+1) / 2);
            img1.count = 1;
            img1.coding = MediaItem.encoding.L4;
            img1.flash_address = address;
            mlist.Add(img1);
            len = (int)img1.lengthbytes;
            txt += "Cursor Reset Alarms, " + "Address: 0x" + address.ToString("X8") + ", Length: " + len.ToString() + "\r\n";
            if (len % 0x1000 != 0)
            {//make file consume intergal numbers of blocks to 4kB
                len = ((len / 0x1000) + 1) * 0x1000;
            }
            address += (uint)len;

            //cursor_timing
            MediaItem img2 = new MediaItem();
            img2.Set_Binary_Data(MediaItem.Get_Binary_Data_From_Resources("VALRALIO_GPS_Lap_Timing_246_212.bmp"));
            img2.TYPE = MediaItem.dtype.BITMAP;
            // A width of 246 gives (246 + 1) / 2 = 123 bytes per row.
            img2.width = 246;
            img2.height = 212;
            img2.stride = (byte)((img2.width + 1) / 2);
            img2.count = 1;
            img2.coding = MediaItem.encoding.L4;
            img2.flash_address = address;
            mlist.Add(img2);
            len = (int)img2.lengthbytes;
            txt += "Cursor Timing, " + "Address: 0x" + address.ToString("X8") + ", Length: " + len.ToString() + "\r\n";
            if (len % 0x1000 != 0)
            {//make file consume intergal numbers of blocks to 4kB
                len = ((len / 0x1000) + 1) * 0x1000;
            }
            address += (uint)len;

            //cursor_marker
            MediaItem img3 = new MediaItem();
            img3.Set_Binary_Data(MediaItem.Get_Binary_Data_From_Resources("VALRALIO_reset_alarms_246_212.bmp"));
            img3.TYPE = MediaItem.dtype.BITMAP;
            // A width of 494 gives (494 + 1) / 2 = 247 bytes per row. Since stride is a byte, 510
            // is the widest image that fits: (510 + 1) / 2 = 255. A width of 511 gives 256, which
            // wraps to 0.
            img3.width = 494;
            img3.height = 424;
            img3.stride = (byte)((img3.width + 1) / 2);
            img3.count = 1;
            img3.coding = MediaItem.encoding.L4;
            img3.flash_address = address;
            mlist.Add(img3);
            len = (int)img3.lengthbytes;
            txt += "Cursor GPS, " + "Address: 0x" + address.ToString("X8") + ", Length: " + len.ToString() + "\r\n";
            if (len % 0x1000 != 0)
            {//make file consume integral numbers of blocks to 4kB
                len = ((len / 0x1000) + 1) * 0x1000;
            }
            address += (uint)len;

            // The final address is the sum of all rounded lengths, so it is the first free 4
            // KiB-aligned offset after the media. It is written in hex without a 0x prefix.
            txt += "Total bytes used: " +  address.ToString("X8") + "\r\n";
            return txt;
        }

        /// <summary>
        /// Reads the embedded SDM550 function definition text and hands it, with this config, to
        /// the shared parser in Valralio_Config_V2. The text is read all at once.
        /// </summary>
        private void Initialise_Function_Settings(ushort options)
        {
            // The name must match the embedded resource's manifest name exactly. If it does not,
            // GetManifestResourceStream returns null and the load is skipped.
            Stream myFile = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Valralio.Resources.SDM550_Function_definitions.txt");
            if (myFile != null)
            {
                string filetext = new StreamReader(myFile).ReadToEnd();
                Valralio_Config_V2.Initialise_Function_Settings_from_Textfile(this, filetext);
            }
        }
        

        /// <summary>
        /// Turns an options value into a short label list. Only bit 3 is recognised.
        /// </summary>
        public static string Get_Options_Text(ushort options)
        {
            string txt = "";
             // Shift binds tighter than &, so this reads as options & 0x0008, the same bit the
             // constructor tests.
             if ((options & 0x0001 << 3) > 0) txt += "APEX,";
            if (txt.Length > 0)
            {
               // Adds a leading bracket only when some option matched. For example, options 0x0008
               // gives "[APEX," and options 0 gives an empty string.
               txt = "[" + txt;
            }
            return txt;
        }
    }
    
  
}
