using System;
using Valralio.SDM_V2.DataTypes;
using Valralio.SDM_V2.Display_Pages;
using System.Reflection;
using Valralio.SDM_V2.MediaItems;
using System.IO;
using System.Collections.Generic;
using System.Drawing;


namespace Valralio.SDM_V2
{
   /// <summary>
   /// Describes one SDM330 model: its inputs, CAN buses, LEDs, internal channels, maths, actions,
   /// display pages, flash addresses and media layout. Everything is set once in the constructor.
   /// </summary>
   public class SDM_330_Config_V2: Valralio_Config_V2
   {
      /// <summary>
      /// Builds the whole model from the option bits read from the device. Several parts depend on
      /// those bits: the GPS timing settings, some internal channels and the GPS page. So the bits
      /// must be final before anything else is built, and this is why options_register is set near
      /// the top.
      /// </summary>
      public SDM_330_Config_V2(ushort _device_options): base()
      {
         device_id.type = DEVICE_TYPE.SDM330;                             //Define the device type and set up common settings
         device_id.parent_config = this;

         supported_coms = 9;                                              // HID over USB available on both CAN and RS232 comms
         firmware_update_coms = 1;                                        // update USB FW only via HID connection over USB

         // Each name lines up by index with the mask in device_options_masks on the next line. The
         // two lists must keep the same length and order.
         device_options_names = new List<string> { "Current", "CAN Viewer", "GPS timing" };   //Now add the device options available on this exact machine
         // One bit per option. Later tests use these same values as literals: 0x02 for CAN Viewer
         // and 0x04 for GPS timing. Changing a mask here means changing those tests too.
         device_options_masks = new List<ushort> { 1, 2, 4 };
         // Bit 0 is always forced on, so every unit counts as having the base option. For example,
         // 6 (CAN Viewer and GPS timing) becomes 7, and 0 becomes 1.
         device_id.options_register = (ushort)(_device_options | 1);      //must have the base machine option

         DEV_has_upgrade_options = true;

         DEV_min_firmware_version = 536;           //The minimum firmware version is the earliest version which this device manager supports.
         DEV_latest_firmware_version = 536;
         DEV_latest_USB_fw_version = 289;
         DEV_latest_USB_fw_filename = "SDM330_USB_fw_v_1_33.image";
         DEV_latest_GPS_fw_version = 0xFFFF;
         DEV_latest_WIFI_fw_version = 0xFFFF;

         ADDR_OLD_INPUTS_CAL_DATA = 0x16000;    // old calibration data for analog and resistive inputs
         ADDR_PERFORMANCE = 0x160A0;          // performance module options
         ADDR_PERSISTENT_CHANNEL_VALUES = 0x163A0;
         ADDR_ENGINE_LOG = 0x16620;
         ADDR_ALARMS_LOG = 0x16984;
         ADDR_REF_LAP = 0x17A00;        //reference lap data
         ADDR_CUSTOM_PAGE_SCRATCHPAD = 0x1EBE0;     // custom page memory "scratchpad"
         ADDR_MEDIA_LIBRARY_CHECKSUM = 0x1F1F0;     // just 4 bytes....
         ADDR_WIFI_SETUP = 0x001FEE0;
         ADDR_INPUTS_CAL_DATA = 0x1FF00;   //(ADDR_WIFI_SETUP + 32)
         ADDR_LOCKS_NOTES = 0x001FF60;
         ADDR_BOOT_SERIAL_OPTIONS_LOCKS = 0x001FFA0;


         DEV_config_max_size = 0x00010000;                 // SDM330 has 64k flash memory available for storing a config in
         DEV_data_buffer_size = 256;                   // 256 bytes per data channel (so can store 64 latest values simply in the channel object)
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
         DEV_screen_type = SCREEN_TYPE.COLOR;         //device has a colour screen
         DEV_screen_size = new Size(480, 272);        //480 x 272 pixel LCD
         DEV_has_media_memory = true;                 //can store graphics in the flash memory for custom pages to use
         DEV_max_display_pages = 0x20;
         DEV_max_custom_pages = 24;
         DEV_max_objects_in_custom_page = 0x20;
         DEV_realtime_layout_edit = true;             //can preview custom & monitoring layouts changes in the Valralio, although they are not truly in realtime
         DEV_max_custom_strings = 0x20;
         DEV_max_log_rate = LOG_RATE._50Hz;
         DEV_channel_variable_log_rates = false;
         DEV_log_memory_size = (int)(1024 * 1024 * 1024);
         DEV_log_files_capacity = 0;
         DEV_notes = true;
         DEV_notes_max_lines = 8;
         DEV_has_realtime_clock = true;
         DEV_can_calibrate_imu = false;
         // Only set when the GPS timing bit (0x04) is present. Without it these fields keep
         // whatever the base class gave them.
         if ((device_id.options_register & 0x04) > 0)
         {
            DEV_has_gps_lap_timing = true;
            DEV_has_performance_log = true;
            DEV_has_laps_log = false;
            DEV_max_number_of_tracks = 16;
         }
         DEV_has_onscreen_log_review = false;
         DEV_has_shift_leds = false;
         DEV_can_receive_simulated_channels = true;
         DEV_has_combustion_channels = false;
         DEV_can_transmit_on_can1 = true;     //CAN1 has SW controllable terminating resistor
         DEV_can_transmit_on_can2 = true;
         DEV_can_transmit_items_from_pc = 3;
         DEV_max_can_tx_msgs_per_second_per_bus = 3000;   //was 4000, but seems to crash at higher than about 3300, with totally unknonw reasons why so that'll do for now
         DEV_max_can_devices_list = 8;
         DEV_max_actions = 16;
         DEV_max_math_channels = 8;
         DEV_max_math_tables_2d = 4;
         DEV_max_user_flags = 32;
         DEV_max_bitfields = 8;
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

         Icon_Names = "Default (No Job Set),Driver Lap Time (5 digits only),Trash Can,Clutch,Lap Timer,Exclamation Mark,Fuel Level Gauge,Automotive Service Tools,Home,";
         Icon_FileNames = "";

         CAN_Protocol cprot = new CAN_Protocol(this);      //CAN1
         cprot.hardware.CAN_Port = 1;
         cprot.hardware.OPTION_MSG_Filter = true;
         cprot.hardware.OPTION_Decoding_Modes = true;
         cprot.hardware.Set_Can_Decoding_Modes(new byte[] { 0, 0xFF, 9 }, new string[] { "Motec Valralio", "Standard", "Motec C-Link" });
         cprot.hardware.OPTION_software_controlled_termination = true;
         cprot.hardware.OPTION_TX_Start_Delay = true;
         cprot.hardware.OPTION_Can_Data_Timeout = true;
         CAN_Buses.Add(cprot);

         cprot = new CAN_Protocol(this);      //CAN2
         cprot.hardware.CAN_Port = 2;
         cprot.hardware.OPTION_MSG_Filter = true;
         cprot.hardware.OPTION_Decoding_Modes = false;
         cprot.hardware.OPTION_software_controlled_termination = true;
         cprot.hardware.OPTION_TX_Start_Delay = true;
         cprot.hardware.OPTION_Can_Data_Timeout = true;
         CAN_Buses.Add(cprot);

         //Sensors..
         //ANALOG INPUTS
         ANALOG_Input an = new ANALOG_Input(this);
         an.connector = "";                 // SDM330 has no connectors, instead devices use pullup & voltage setup via the flash config
         an.pin = 0x02;                     //pins
         an.input_number = 1;                  //normal input number but when used as 16 bit is modified to suit
         an.pull_up_available = 1;
         an.pull_up_ohms = 3300;
         an.pullup_states = new string[] { "No pull-up", "3k3 to Analog Power1" };
         an.ratiometric_option_available = true;
         an.input_range = ANALOG_Input.INPUT_RANGE.zero_to_5V;

         ANALOG_Input an2 = new ANALOG_Input(this);
         an2.connector = "";                 // SDM330 has no connectors, instead devices use pullup & voltage setup via the flash config
         an2.pin = 0x03;                     //pins
         an2.input_number = 2;                  //normal input number but when used as 16 bit is modified to suit
         an2.pull_up_available = 1;
         an2.pull_up_ohms = 3300;
         an2.pullup_states = new string[] { "No pull-up", "3k3 to Analog Power1" };
         an2.ratiometric_option_available = true;
         an2.input_range = ANALOG_Input.INPUT_RANGE.zero_to_5V;

         ANALOG_Input an3 = new ANALOG_Input(this);
         an3.connector = "";                 // SDM330 has no connectors, instead devices use pullup & voltage setup via the flash config
         an3.pin = 0x04;                     //pins
         an3.input_number = 3;                  //normal input number but when used as 16 bit is modified to suit
         an3.pull_up_available = 1;
         an3.pull_up_ohms = 3300;
         an3.pullup_states = new string[] { "No pull-up", "3k3 to Analog Power1" };
         an3.ratiometric_option_available = true;
         an3.input_range = ANALOG_Input.INPUT_RANGE.zero_to_5V;

         ANALOG_Input an4 = new ANALOG_Input(this);
         an4.connector = "";                 // SDM330 has no connectors, instead devices use pullup & voltage setup via the flash config
         an4.pin = 0x05;                     //pins
         an4.input_number = 4;                  //normal input number but when used as 16 bit is modified to suit
         an4.pull_up_available = 1;
         an4.pull_up_ohms = 3300;
         an4.pullup_states = new string[] { "No pull-up", "3k3 to Analog Power1" };
         an4.ratiometric_option_available = true;
         an4.input_range = ANALOG_Input.INPUT_RANGE.zero_to_5V;

         ANALOG_Input an5 = new ANALOG_Input(this);
         an5.connector = "";                 // SDM330 has no connectors, instead devices use pullup & voltage setup via the flash config
         an5.pin = 0x0F;                     //pins
         an5.input_number = 5;                  //normal input number but when used as 16 bit is modified to suit
         an5.pull_up_available = 0;           // SDM330 has no built in pull-ups
         an5.ratiometric_option_available = true;
         an5.input_range = ANALOG_Input.INPUT_RANGE.zero_to_16V;

         ANALOG_Input an6 = new ANALOG_Input(this);
         an6.connector = "";                 // SDM330 has no connectors, instead devices use pullup & voltage setup via the flash config
         an6.pin = 0x10;                     //pins
         an6.input_number = 6;                  //normal input number but when used as 16 bit is modified to suit
         an6.pull_up_available = 0;           // SDM330 has no built in pull-ups
         an6.ratiometric_option_available = true;
         an6.input_range = ANALOG_Input.INPUT_RANGE.zero_to_16V;

         ANALOG_Input an7 = new ANALOG_Input(this);
         an7.connector = "";                 // SDM330 has no connectors, instead devices use pullup & voltage setup via the flash config
         an7.pin = 0x11;                     //pins
         an7.input_number = 7;                  //normal input number but when used as 16 bit is modified to suit
         an7.pull_up_available = 0;           // SDM330 has no built in pull-ups
         an7.ratiometric_option_available = true;
         an7.input_range = ANALOG_Input.INPUT_RANGE.zero_to_16V;

         ANALOG_Input an8 = new ANALOG_Input(this);
         an8.connector = "";                 // SDM330 has no connectors, instead devices use pullup & voltage setup via the flash config
         an8.pin = 0x12;                     //pins
         an8.input_number = 8;                  //normal input number but when used as 16 bit is modified to suit
         an8.pull_up_available = 0;           // SDM330 has no built in pull-ups
         an8.ratiometric_option_available = true;
         an8.input_range = ANALOG_Input.INPUT_RANGE.zero_to_16V;

         AN_Inputs.Add(an);
         AN_Inputs.Add(an2);       //add analogue input
         AN_Inputs.Add(an3);
         AN_Inputs.Add(an4);
         AN_Inputs.Add(an5);
         AN_Inputs.Add(an6);
         AN_Inputs.Add(an7);
         AN_Inputs.Add(an8);

         //DIGITAL INPUTS with Freqeuncy shared on some of the inputs!
         DIGITAL_Input din = new DIGITAL_Input(this);
         din.connector = "";
         din.pin = 0x02;
         din.input_number = 0x01;                  //normal input number but when used as 16 bit is modified to suit
         din.pull_up_available = 1;
         din.pullup_states = new string[] { "No pull-up", "3k3 to Analog Power1" };

         DIGITAL_Input din2 = new DIGITAL_Input(this);
         din2.connector = "";
         din2.pin = 0x03;
         din2.input_number = 0x02;                  //normal input number but when used as 16 bit is modified to suit
         din2.pull_up_available = 1;
         din2.pullup_states = new string[] { "No pull-up", "3k3 to Analog Power1" };

         DIGITAL_Input din3 = new DIGITAL_Input(this);
         din3.connector = "";
         din3.pin = 0x04;
         din3.input_number = 0x03;                  //normal input number but when used as 16 bit is modified to suit
         din3.pull_up_available = 1;
         din3.pullup_states = new string[] { "No pull-up", "3k3 to Analog Power1" };

         DIGITAL_Input din4 = new DIGITAL_Input(this);
         din4.connector = "";
         din4.pin = 0x05;
         din4.input_number = 0x04;                  //normal input number but when used as 16 bit is modified to suit
         din4.pull_up_available = 1;
         din4.pullup_states = new string[] { "No pull-up", "3k3 to Analog Power1" };

         DIGITAL_Input din5 = new DIGITAL_Input(this);
         din5.connector = "";
         din5.pin = 0x0F;
         din5.input_number = 0x05;                  //normal input number but when used as 16 bit is modified to suit
         din5.pull_up_available = 0;

         DIGITAL_Input din6 = new DIGITAL_Input(this);
         din6.connector = "";
         din6.pin = 0x10;
         din6.input_number = 0x06;                  //normal input number but when used as 16 bit is modified to suit
         din6.pull_up_available = 0;

         DIGITAL_Input din7 = new DIGITAL_Input(this);
         din7.connector = "";
         din7.pin = 0x11;
         din7.input_number = 0x07;                  //normal input number but when used as 16 bit is modified to suit
         din7.pull_up_available = 0;

         DIGITAL_Input din8 = new DIGITAL_Input(this);
         din8.connector = "";
         din8.pin = 0x12;
         din8.input_number = 0x08;                  //normal input number but when used as 16 bit is modified to suit
         din8.pull_up_available = 0;

         DIGITAL_Input dinA = new DIGITAL_Input(this);
         dinA.connector = "";
         dinA.pin = 0x06;
         dinA.input_number = 0x09;                  //normal input number but when used as 16 bit is modified to suit
         dinA.pull_up_available = 1;
         dinA.pullup_states = new string[] { "No pull-up"};

         DIGITAL_Input dinB = new DIGITAL_Input(this);
         dinB.connector = "";
         dinB.pin = 0x07;
         dinB.input_number = 0x0A;                  //normal input number but when used as 16 bit is modified to suit
         dinB.pull_up_available = 1;
         dinB.pullup_states = new string[] { "No pull-up" };

         DIGITAL_Input dinC = new DIGITAL_Input(this);
         dinC.connector = "";
         dinC.pin = 0x08;
         dinC.input_number = 0x0B;                  //normal input number but when used as 16 bit is modified to suit
         dinC.pull_up_available = 1;
         dinC.pullup_states = new string[] { "No pull-up" };

         DIGITAL_Input dinD = new DIGITAL_Input(this);
         dinD.connector = "";
         dinD.pin = 0x09;
         dinD.input_number = 0x0C;                  //normal input number but when used as 16 bit is modified to suit
         dinD.pull_up_available = 1;
         dinD.pullup_states = new string[] { "No pull-up" };

         DIGITAL_Input dinE = new DIGITAL_Input(this);
         dinE.connector = "";
         dinE.pin = 0x0B;
         dinE.input_number = 0x0D;                  //normal input number but when used as 16 bit is modified to suit
         dinE.pull_up_available = 1;
         dinE.pullup_states = new string[] { "No pull-up" };

         DIGITAL_Input dinF = new DIGITAL_Input(this);
         dinF.connector = "";
         dinF.pin = 0x0C;
         dinF.input_number = 0x0E;                  //normal input number but when used as 16 bit is modified to suit
         dinF.pull_up_available = 1;
         dinF.pullup_states = new string[] { "No pull-up" };

         DIGITAL_Input dinG = new DIGITAL_Input(this);
         dinG.connector = "";
         dinG.pin = 0x19;
         dinG.input_number = 0x0F;                  //normal input number but when used as 16 bit is modified to suit
         dinG.pull_up_available = 1;
         dinG.pullup_states = new string[] { "No pull-up" };

         DIGITAL_Input dinH = new DIGITAL_Input(this);
         dinH.connector = "";
         dinH.pin = 0x1A;
         dinH.input_number = 0x10;                  //normal input number but when used as 16 bit is modified to suit
         dinH.pull_up_available = 1;
         dinH.pullup_states = new string[] { "No pull-up" };


         DI_Inputs.Add(din);
         DI_Inputs.Add(din2);
         DI_Inputs.Add(din3);
         DI_Inputs.Add(din4);
         DI_Inputs.Add(din5);
         DI_Inputs.Add(din6);
         DI_Inputs.Add(din7);
         DI_Inputs.Add(din8);
         DI_Inputs.Add(dinA);
         DI_Inputs.Add(dinB);
         DI_Inputs.Add(dinC);
         DI_Inputs.Add(dinD);
         DI_Inputs.Add(dinE);
         DI_Inputs.Add(dinF);
         DI_Inputs.Add(dinG);
         DI_Inputs.Add(dinH);

         //FREQUENCY INPUTS (Digital inputs with full bit depth)
         FREQUENCY_Input f = new FREQUENCY_Input(this);
         f.connector = "";
         f.pin = 0x02;
         f.input_number = 0x01;                  //normal input number but when used as 16 bit is modified to suit
         f.pull_up_available = 1;
         f.pullup_states = new string[] { "No pull-up", "3k3 to Analog Power1" };
         f.bit_freq_resolution_Hz = 0.01;
         f.pulse_division_option = true;
         f.pulse_count_option = true;
         f.edge_option = true;

         FREQUENCY_Input f2 = new FREQUENCY_Input(this);
         f2.connector = "";
         f2.pin = 0x03;
         f2.input_number = 0x02;
         f2.pull_up_available = 1;
         f2.pullup_states = new string[] { "No pull-up", "3k3 to Analog Power1" };
         f2.bit_freq_resolution_Hz = 0.01;

         FREQUENCY_Input f3 = new FREQUENCY_Input(this);
         f3.connector = "";
         f3.pin = 0x04;
         f3.input_number = 0x03;
         f3.pull_up_available = 1;
         f3.pullup_states = new string[] { "No pull-up", "3k3 to Analog Power1" };
         f3.bit_freq_resolution_Hz = 0.01;

         FREQUENCY_Input f4 = new FREQUENCY_Input(this);
         f4.connector = "";
         f4.pin = 0x05;
         f4.input_number = 0x04;
         f4.pull_up_available = 1;
         f4.pullup_states = new string[] { "No pull-up", "3k3 to Analog Power1" };
         f4.bit_freq_resolution_Hz = 0.01;

         FREQUENCY_Input f5 = new FREQUENCY_Input(this);
         f5.connector = "";
         f5.pin = 0x0F;
         f5.input_number = 0x05;   
         f5.pull_up_available = 0;           // no pull_up on this pin in the harness - on board 5v instead
         f5.bit_freq_resolution_Hz = 0.01;

         FREQUENCY_Input f6 = new FREQUENCY_Input(this);
         f6.connector = "";
         f6.pin = 0x10;
         f6.input_number = 0x06;                 
         f6.pull_up_available = 0;           // no pull_up on this pin in the harness - on board 5v instead
         f6.bit_freq_resolution_Hz = 0.01;

         FREQUENCY_Input f7 = new FREQUENCY_Input(this);
         f7.connector = "";
         f7.pin = 0x11;
         f7.input_number = 0x07;                    
         f7.pull_up_available = 0;           // no pull_up on this pin in the harness - on board 5v instead
         f7.bit_freq_resolution_Hz = 0.01;

         FREQUENCY_Input f8 = new FREQUENCY_Input(this);
         f8.connector = "";
         f8.pin = 0x12;
         f8.input_number = 0x08;
         f8.pull_up_available = 0;           // no pull_up on this pin in the harness - on board 5v instead
         f8.bit_freq_resolution_Hz = 0.01;

         FREQ_Inputs.Add(f);
         FREQ_Inputs.Add(f2);
         FREQ_Inputs.Add(f3);
         FREQ_Inputs.Add(f4);
         FREQ_Inputs.Add(f5);
         FREQ_Inputs.Add(f6);
         FREQ_Inputs.Add(f7);
         FREQ_Inputs.Add(f8);

         //LEDS
         LED_RGB led = new LED_RGB(this);          //leds
         led.led_number = 0x01;
         led.dual_function_available = true;

         LED_RGB led2 = new LED_RGB(this);
         led2.led_number = 0x02;
         led2.dual_function_available = true;

         LED_RGB led3 = new LED_RGB(this);
         led3.led_number = 0x03;
         led3.dual_function_available = true;

         LED_RGB led4 = new LED_RGB(this);
         led4.led_number = 0x04;
         led4.dual_function_available = true;

         LED_RGB led5 = new LED_RGB(this);
         led5.led_number = 0x05;
         led5.dual_function_available = true;

         LED_RGB led6 = new LED_RGB(this);
         led6.led_number = 0x06;
         led6.dual_function_available = true;

         LED_RGB led7 = new LED_RGB(this);
         led7.led_number = 0x07;
         led7.dual_function_available = true;

         LED_RGB led8 = new LED_RGB(this);
         led8.led_number = 0x08;
         led8.dual_function_available = true;

         LED_RGB led9 = new LED_RGB(this);
         led9.led_number = 0x09;
         led9.dual_function_available = true;

         LED_RGB led10 = new LED_RGB(this);
         led10.led_number = 0x0A;
         led10.dual_function_available = true;

         LED_RGB led11 = new LED_RGB(this);
         led11.led_number = 0x0B;
         led11.dual_function_available = true;

         LED_RGB led12 = new LED_RGB(this);
         led12.led_number = 0x0C;
         led12.dual_function_available = true;

         LED_Outputs.Add(led);
         LED_Outputs.Add(led2);
         LED_Outputs.Add(led3);
         LED_Outputs.Add(led4);
         LED_Outputs.Add(led5);
         LED_Outputs.Add(led6);
         LED_Outputs.Add(led7);
         LED_Outputs.Add(led8);
         LED_Outputs.Add(led9);
         LED_Outputs.Add(led10);
         LED_Outputs.Add(led11);
         LED_Outputs.Add(led12);

         //Now make the INTERNAL channels
         int bus = 0;
         INT_Channels.Add(new INTERN_Channel("PERFORMANCE", this, (bus++), "ENGINE SPEED", "NORM", 36, 3, 0, 3));
         INT_Channels.Add(new INTERN_Channel("PERFORMANCE", this, (bus++), "ROAD SPEED", "KPH", 36, 3, 0, 3));
         INT_Channels.Add(new INTERN_Channel("PERFORMANCE", this, (bus++), "WHEEL SPEED FL", "KPH", 0, 0, 0, 0));
         INT_Channels.Add(new INTERN_Channel("PERFORMANCE", this, (bus++), "WHEEL SPEED FR", "KPH", 16, 00, 0, 0));
         INT_Channels.Add(new INTERN_Channel("PERFORMANCE", this, (bus++), "WHEEL SPEED RL", "KPH", 30, 0, 0, 0));

         INT_Channels.Add(new INTERN_Channel("TIMING_PERFORMANCE", this, (bus++), "WHEEL SPEED RR", "KPH", 16, 00, 0, 0));
         INT_Channels.Add(new INTERN_Channel("TIMING_PERFORMANCE", this, (bus++), "LAP_SPEED", "", 10, 0, 0, 0));
         INT_Channels.Add(new INTERN_Channel("TIMING_PERFORMANCE", this, (bus++), "LAP_COUNT", "L", 16, 0, 0, 0));
         INT_Channels.Add(new INTERN_Channel("TIMING_PERFORMANCE", this, (bus++), "LAP_TIME", "", 10, 0, 0, 0));

         INT_Channels.Add(new INTERN_Channel("CAN_PERFORMANCE", this, (bus++), "LAP TIMER", "S", 6, 00, 0, 0, true));
         INT_Channels.Add(new INTERN_Channel("CAN_PERFORMANCE", this, (bus++), "LAP TIME", "", 32, 0, 0, 0, true));
         INT_Channels.Add(new INTERN_Channel("CAN_PERFORMANCE", this, (bus++), "LAP DISTANCE", "M", 27, 1, 0, 1));
         INT_Channels.Add(new INTERN_Channel("CAN_PERFORMANCE", this, (bus++), "LAP COUNT", "", 6, 00, 0, 0, true));
         INT_Channels.Add(new INTERN_Channel("CAN_PERFORMANCE", this, (bus++), "LAP SPEED", "", 32, 0, 0, 0, true));
         INT_Channels.Add(new INTERN_Channel("CAN_PERFORMANCE", this, (bus++), "LAP DISTANCE", "M", 27, 1, 0, 1));

         // Leaves six unused positions, so the next group starts at position 21.
         bus += 6;

         INT_Channels.Add(new INTERN_Channel("CAN_PERFORMANCE", this, (bus++), "LAP TIMER", "S", 5, 00, 0, 0, true));
         INT_Channels.Add(new INTERN_Channel("CAN_PERFORMANCE", this, (bus++), "LAP TIME", "", 32, 0, 0, 0, true));
         INT_Channels.Add(new INTERN_Channel("CAN_PERFORMANCE", this, (bus++), "LAP COUNT", "", 32, 0, 0, 0, true));

         // Present only with the CAN Viewer bit. The else branch still uses up the position, so
         // the alarm channels below keep the same number either way.
         if ((device_id.options_register & 0x02) > 0)
         {
            INT_Channels.Add(new INTERN_Channel("CAN_PERFORMANCE", this, (bus++), "LAP DISTANCE", "M", 32, 2, 0, 2, true));
         }
         else
         {
            bus++;
         }
         // Six more unused positions. The first built-in alarm channel lands on position 31.
         bus += 6;

         // Each flag below uses a single bit of this channel. Together they fill all sixteen bits,
         // from 0x0001 to 0x8000, and no two flags may share a mask.
         builtinalarms1 = new INTERN_Channel("BUILT_IN_ALARMS______________", this, (bus++), "BUILT_IN_1_ALARMS", "", 38, 0, 0, 0);
         INT_Channels.Add(builtinalarms1);

         FlagChannel cfg_warn = new FlagChannel(builtinalarms1, "cfg_warn", 0x0001, false, false, 2);
         builtinalarms1.FLAGS.Add(cfg_warn);

         FlagChannel cmd_warn = new FlagChannel(builtinalarms1, "cmd_warn", 0x0002, false, false, 2);
         builtinalarms1.FLAGS.Add(cmd_warn);

         FlagChannel con_warn = new FlagChannel(builtinalarms1, "con_warn", 0x0004, false, false, 2);
         builtinalarms1.FLAGS.Add(con_warn);

         FlagChannel dec_warn = new FlagChannel(builtinalarms1, "dec_warn", 0x0008, false, false, 2);
         builtinalarms1.FLAGS.Add(dec_warn);

         FlagChannel deg_warn = new FlagChannel(builtinalarms1, "deg_warn", 0x0010, false, false, 2);
         builtinalarms1.FLAGS.Add(deg_warn);

         FlagChannel dlc_warn = new FlagChannel(builtinalarms1, "dlc_warn", 0x0020, false, false, 2);
         builtinalarms1.FLAGS.Add(dlc_warn);
         
         FlagChannel equ_warn = new FlagChannel(builtinalarms1, "equ_warn", 0x0040, false, false, 2);
         builtinalarms1.FLAGS.Add(equ_warn);
         
         FlagChannel for_warn = new FlagChannel(builtinalarms1, "for_warn", 0x0080, false, false, 2);
         builtinalarms1.FLAGS.Add(for_warn);
         
         FlagChannel fwb_warn = new FlagChannel(builtinalarms1, "fwb_warn", 0x0100, false, false, 2);
         builtinalarms1.FLAGS.Add(fwb_warn);
         
         FlagChannel fwc_warn = new FlagChannel(builtinalarms1, "fwc_warn", 0x0200, false, false, 2);
         builtinalarms1.FLAGS.Add(fwc_warn);
         
         FlagChannel fwd_warn = new FlagChannel(builtinalarms1, "fwd_warn", 0x0400, false, false, 2);
         builtinalarms1.FLAGS.Add(fwd_warn);
         
         FlagChannel fwe_warn = new FlagChannel(builtinalarms1, "fwe_warn", 0x0800, false, false, 2);
         builtinalarms1.FLAGS.Add(fwe_warn);
         
         FlagChannel fwf_warn = new FlagChannel(builtinalarms1, "fwf_warn", 0x1000, false, false, 2);
         builtinalarms1.FLAGS.Add(fwf_warn);
         
         FlagChannel fwg_warn = new FlagChannel(builtinalarms1, "fwg_warn", 0x2000, false, false, 2);
         builtinalarms1.FLAGS.Add(fwg_warn);
         
         FlagChannel fwh_warn = new FlagChannel(builtinalarms1, "fwh_warn", 0x4000, false, false, 2);
         builtinalarms1.FLAGS.Add(fwh_warn);
         
         FlagChannel fwi_warn = new FlagChannel(builtinalarms1, "fwi_warn", 0x8000, false, false, 2);
         builtinalarms1.FLAGS.Add(fwi_warn);

         // Second alarm word, at position 32. Only its low six bits, 0x0001 to 0x0020, carry
         // flags.
         builtinalarms2 = new INTERN_Channel("BUILT_IN_ALARMS______________", this, (bus++), "BUILT_IN_2_ALARMS", "", 38, 0, 0, 0);

         INT_Channels.Add(builtinalarms2);

         FlagChannel fwj_warn = new FlagChannel(builtinalarms2, "fwj_warn", 0x0001, false, false, 2);
         builtinalarms2.FLAGS.Add(fwj_warn);

         FlagChannel fwk_warn = new FlagChannel(builtinalarms2, "fwk_warn", 0x0002, false, false, 2);
         builtinalarms2.FLAGS.Add(fwk_warn);

         FlagChannel fwl_warn = new FlagChannel(builtinalarms2, "fwl_warn", 0x0004, false, false, 2);
         builtinalarms2.FLAGS.Add(fwl_warn);

         FlagChannel fwm_warn = new FlagChannel(builtinalarms2, "fwm_warn", 0x0008, false, false, 2);
         builtinalarms2.FLAGS.Add(fwm_warn);

         FlagChannel fwn_warn = new FlagChannel(builtinalarms2, "fwn_warn", 0x0010, false, false, 2);
         builtinalarms2.FLAGS.Add(fwn_warn);

         FlagChannel fwo_warn = new FlagChannel(builtinalarms2, "fwo_warn", 0x0020, false, false, 2);
         builtinalarms2.FLAGS.Add(fwo_warn);


         uflags1 = new INTERN_Channel("BUILT_IN_ALARMS______________", this, (bus++), "USER_FLAGS_1", "", 28, 0, 0, 0);
         INT_Channels.Add(uflags1);

         uflags2 = new INTERN_Channel("BUILT_IN_ALARMS______________", this, (bus++), "USER_FLAGS_2", "", 28, 0, 0, 0);
         INT_Channels.Add(uflags2);
         // Two positions are skipped after the user flag words. The action states then sit at
         // position 37.
         bus+=2;

         INT_Channels.Add(new INTERN_Channel("BUILT_IN_ALARMS______________", this, (bus++), "USER_ACTION_STATES", "", 28, 0, 0, 0));
         INT_Channels.Add(new INTERN_Channel("BUILT_IN_ALARMS______________", this, (bus++), "USER COUNTERS", "", 28, 0, 0, 0));
         INT_Channels.Add(new INTERN_Channel("BUILT_IN_ALARMS______________", this, (bus++), "USER COUNTERS Trigger events", "", 0, 0, 0, 0));  // no sensible units for printing to the datalogs....

         // The CAN viewer channel is added only with option bit 0x02. Its flags use small index
         // values rather than single-bit masks, so they are not bit positions in the way the alarm
         // flags are.
         if ((device_id.options_register & 0x02) > 0)           //CAN only options
         {
            INTERN_Channel CVP = new INTERN_Channel("BUILT_IN_ALARMS______________", this, (bus++), "CAN VIEWER PROTOCOL", "", 0, 0, 0, 0);
            FlagChannel can_dummy1 = new FlagChannel(CVP, "CAN Bus Number", 0x0000, true, false, 2);     //Important: set 'from decorating' set to true for this one!
            FlagChannel can_dummy2 = new FlagChannel(CVP, "CAN Channel Decode Type", 0x0001, true, false, 1);     //Important: set 'from decorating' set to true for this one!
            FlagChannel can_dummy3b = new FlagChannel(CVP, "CAN Channel ID", 0x0002, true, false, 0);  //Important: set 'from decorating' set to true for this one!
            FlagChannel can_dummy4 = new FlagChannel(CVP, "SDM330 Channel ID", 0x0003, true, false, 3);  // Important: set 'from decorating' set to true for this one!
            FlagChannel can_dummy5 = new FlagChannel(CVP, "CAN Channel DLC", 0x0020, true, false, 0);
            CVP.FLAGS.Add(can_dummy1);
            CVP.FLAGS.Add(can_dummy2);
            CVP.FLAGS.Add(can_dummy3b);
            CVP.FLAGS.Add(can_dummy4);
            CVP.FLAGS.Add(can_dummy5);
            INT_Channels.Add(CVP);
         }
         else
         {
            // Uses up the CAN viewer position when the option is absent, so the numbering after it
            // stays the same.
            bus += 1;
         }
         // Five unused positions. The GPS block starts at position 46.
         bus += 5;
         // The GPS block takes 14 positions: 8 channels, a gap of 3, then 3 more channels. The
         // else branch skips exactly 14 so that both paths end on the same count.
         if ((device_id.options_register & 0x04) > 0)
         {
            INT_Channels.Add(new INTERN_Channel("GPS_TIMING___________________", this, (bus++), "GPS_DIFFERENTIAL_DISTANCE_M", "", 0, 0, 0, 0));
            INT_Channels.Add(new INTERN_Channel("GPS_TIMING___________________", this, (bus++), "GPS_DIFFERENTIAL_TIME_S", "", 32, 2, 0, 2, true));
            INT_Channels.Add(new INTERN_Channel("GPS_TIMING___________________", this, (bus++), "GPS_DIFFERENTIAL_SPEED_KMH", "", 6, 0, 0, 0));
            INT_Channels.Add(new INTERN_Channel("GPS_TIMING___________________", this, (bus++), "GPS_DIFFERENTIAL_TIME_V_PREV_LAP_S", "", 32, 2, 0, 2, true));
            INT_Channels.Add(new INTERN_Channel("GPS_TIMING___________________", this, (bus++), "GPS_DIFFERENTIAL_DISTANCE_TO_FINISH", "", 0, 0, 0, 0));
            INT_Channels.Add(new INTERN_Channel("GPS_TIMING___________________", this, (bus++), "GPS_DIFFERENTIAL_TIME_TO_FINISH", "", 32, 2, 0, 2, true));
            INT_Channels.Add(new INTERN_Channel("GPS_TIMING___________________", this, (bus++), "GPS_DIFFERENTIAL_SPEED_V_PREV_LAP", "", 32, 2, 0, 2, true));
            INT_Channels.Add(new INTERN_Channel("GPS_TIMING___________________", this, (bus++), "GPS_DIFFERENTIAL_DISTANCE_V_PREV_LAP", "", 6, 0, 0, 0));
            // Three unused positions inside the GPS block. They are counted in the 14 that the
            // else branch skips.
            bus += 3;
            INT_Channels.Add(new INTERN_Channel("GPS_TIMING___________________", this, (bus++), "GPS_LAST_LAP_TIME_S", "", 32, 2, 0, 2));
            INT_Channels.Add(new INTERN_Channel("GPS_TIMING___________________", this, (bus++), "GPS_LAST_LAP_DISTANCE_M", "", 6, 0, 0, 0));
            INT_Channels.Add(new INTERN_Channel("GPS_TIMING___________________", this, (bus++), "GPS_LAST_LAP_SPEED_KMH", "", 6, 0, 0, 0));
         }
         else
         {
            // Must equal the number of positions the GPS branch uses (8 + 3 + 3). If a GPS channel
            // is added or removed, change this too.
            bus += 14;
         }
         // Counting up all the channels and gaps above gives exactly 60 positions: 15, then 6
         // skipped, 3, 1 optional, 6 skipped, 4 flag words, 2 skipped, 3, 1 optional, 5 skipped
         // and 14 for GPS. Any change to the channel list above has to keep this total in step.
         DEV_internal_channel_positions = 60;               //Because some of the internal channels are treated as physical device channels, this says where the internal channels start in the bus

         // The position of each entry is what identifies the operator, so entries must not be
         // reordered or removed.
         Math_Operators.AddRange(new string[] { "Power due to .. X Pa", "Power of X : Y .oO Error %", "Class OBD Da Power", "Power dirung .. X < Pa >",              //supported functions and order
                                                       "X equal integer Y", "F.Number of X:Y d", "F.Number of X:Y d CMPCL", "F.Number of X:Y d CMPCR", "F.Number of X:Y d <<CMPCL@GAIN>>" , "F.Number of X:Y d EQUIVALENT" });
         // As with the operators, an entry's index is its identity, so only add new ones at the
         // end.
         Math_Functions.AddRange(new string[] { "Temperature ° from ° tables (R)", "Logic A switch B to 0", "Absolute (X > SUMP)", "Atmosphere Pressure to Pa",        //supported functions and order
                                                       "BITFIELD", "Average Adc on Y", "Average (X1,X2)", "BITFIELD ANY", "Linear Expand Up() LV (1)" });


         //BUILD THE ACTIONS
         ACTION_Ids.Add(0x0001); ACTION_Names.Add("Log Annotation R>52");   //build a look up table of possible actions. START FROM 1, 0 IS RESERVED
         ACTION_Ids.Add(0x0002); ACTION_Names.Add("Log Record R>73 DL");
         ACTION_Ids.Add(0x0005); ACTION_Names.Add("Strategy13 V>8 STOP");
         ACTION_Ids.Add(0x0007); ACTION_Names.Add("Don't Strategy13");
         ACTION_Ids.Add(0x0008); ACTION_Names.Add("Server_ListEvent");
         ACTION_Ids.Add(0x0009); ACTION_Names.Add("Clear 8CV CMPCL@DIV (R)");
         ACTION_Ids.Add(0x000A); ACTION_Names.Add("Release continuity to the next device");
         ACTION_Ids.Add(0x000B); ACTION_Names.Add("Counter up signal is 2");
         ACTION_Ids.Add(0x000C); ACTION_Names.Add("Display dsiplaying fuck");
         ACTION_Ids.Add(0x000D); ACTION_Names.Add("Channel value for LED(s) wink the OH 30.00");

         // Loads function settings from the embedded strings file. This happens after the actions
         // are listed and before any display page is built.
         initialiseflashmap(0);

         // Always equals the index of the page most recently added to Pages_Selection. The
         // Settings calls that follow use it to reach the page they extend. When the GPS page is
         // skipped, the later pages move down one index, and this counter follows them.
         int displaycount = 0;

         Pages_Selection.Add(new Display_Page_V2(this, "CFG PAGE", false, 1, true, "", false));
         displaycount++;

         if ((device_id.options_register & 0x04) > 0)
         {
            Display_Page_V2 gpspul = new Display_Page_V2(this, "GPS Timing data", true, 0xCA, false, "000.000 s");
            Pages_Selection.Add(gpspul);
            ((Display_Page_V2)Pages_Selection[displaycount]).Settings.Add(new Display_Page_Setting_V2(this, gpspul, "Data Flag_Channel Source", Display_Page_Setting_V2.Page_Setting_Type.DATA_FLAG_SOURCE));
            ((Display_Page_V2)Pages_Selection[displaycount]).Settings.Add(new Display_Page_Setting_V2(this, gpspul, "Data Flag_A Source", Display_Page_Setting_V2.Page_Setting_Type.DATA_FLAG_SOURCE));
            // Moves on past the GPS page, so that systempage's index is used next.
            displaycount++;
         }
         Display_Page_V2 systempage = new Display_Page_V2(this, "System Page", true, 0xC9, false, "System Page");
         Pages_Selection.Add(systempage);
         // The count now points at the Timing Data page added next. Its settings are then reached
         // through Pages_Selection[displaycount].
         displaycount++;
         Display_Page_V2 wheels = new Display_Page_V2(this, "Timing Data", true, 0xD2, false, "0.000V", true);
         Pages_Selection.Add(wheels);
         ((Display_Page_V2)Pages_Selection[displaycount]).Settings.Add(new Display_Page_Setting_V2(this, wheels, "Data Flag_A Source", Display_Page_Setting_V2.Page_Setting_Type.DATA_FLAG_SOURCE));
         ((Display_Page_V2)Pages_Selection[displaycount]).Settings.Add(new Display_Page_Setting_V2(this, wheels, "XX_freq", "% Duty cycle", 3));
         ((Display_Page_V2)Pages_Selection[displaycount]).Settings.Add(new Display_Page_Setting_V2(this, wheels, "StffFlag", Display_Page_Setting_V2.Page_Setting_Type.FLAG_SOURCE));
         ((Display_Page_V2)Pages_Selection[displaycount]).Settings.Add(new Display_Page_Setting_V2(this, wheels, "UnkFlag", Display_Page_Setting_V2.Page_Setting_Type.FLAG_SOURCE));
         ((Display_Page_V2)Pages_Selection[displaycount]).Settings.Add(new Display_Page_Setting_V2(this, wheels, "CutnFlag", Display_Page_Setting_V2.Page_Setting_Type.FLAG_SOURCE));
         ((Display_Page_V2)Pages_Selection[displaycount]).Settings.Add(new Display_Page_Setting_V2(this, wheels, "TrigFlag", Display_Page_Setting_V2.Page_Setting_Type.FLAG_SOURCE));
         ((Display_Page_V2)Pages_Selection[displaycount]).Settings.Add(new Display_Page_Setting_V2(this, wheels, "TgthFlag", Display_Page_Setting_V2.Page_Setting_Type.FLAG_SOURCE));
         ((Display_Page_V2)Pages_Selection[displaycount]).Settings.Add(new Display_Page_Setting_V2(this, wheels, "FLCFlag", Display_Page_Setting_V2.Page_Setting_Type.FLAG_SOURCE));
         ((Display_Page_V2)Pages_Selection[displaycount]).Settings.Add(new Display_Page_Setting_V2(this, wheels, "FLOFlag", Display_Page_Setting_V2.Page_Setting_Type.FLAG_SOURCE));
         ((Display_Page_V2)Pages_Selection[displaycount]).Settings.Add(new Display_Page_Setting_V2(this, wheels, "OoRFlag", Display_Page_Setting_V2.Page_Setting_Type.FLAG_SOURCE));
         ((Display_Page_V2)Pages_Selection[displaycount]).Settings.Add(new Display_Page_Setting_V2(this, wheels, "OoRRFlag", Display_Page_Setting_V2.Page_Setting_Type.FLAG_SOURCE));
         ((Display_Page_V2)Pages_Selection[displaycount]).Settings.Add(new Display_Page_Setting_V2(this, wheels, "OoRFFlag", Display_Page_Setting_V2.Page_Setting_Type.FLAG_SOURCE));
         ((Display_Page_V2)Pages_Selection[displaycount]).Settings.Add(new Display_Page_Setting_V2(this, wheels, "UdrFlag", Display_Page_Setting_V2.Page_Setting_Type.FLAG_SOURCE));
         ((Display_Page_V2)Pages_Selection[displaycount]).Settings.Add(new Display_Page_Setting_V2(this, wheels, "OvrFlag", Display_Page_Setting_V2.Page_Setting_Type.FLAG_SOURCE));
         ((Display_Page_V2)Pages_Selection[displaycount]).Settings.Add(new Display_Page_Setting_V2(this, wheels, "VltLwFlag", Display_Page_Setting_V2.Page_Setting_Type.FLAG_SOURCE));
         ((Display_Page_V2)Pages_Selection[displaycount]).Settings.Add(new Display_Page_Setting_V2(this, wheels, "VltHiFlag", Display_Page_Setting_V2.Page_Setting_Type.FLAG_SOURCE));
         ((Display_Page_V2)Pages_Selection[displaycount]).Settings.Add(new Display_Page_Setting_V2(this, wheels, "VogLoFlag", Display_Page_Setting_V2.Page_Setting_Type.FLAG_SOURCE));
         ((Display_Page_V2)Pages_Selection[displaycount]).Settings.Add(new Display_Page_Setting_V2(this, wheels, "VogHiFlag", Display_Page_Setting_V2.Page_Setting_Type.FLAG_SOURCE));
         // Keeps the counter equal to the number of pages in Pages_Selection.
         displaycount++;

         // The device starts with a single page: a copy made from the first entry in the selection
         // list, the CFG page at index 0. It relies on the CFG page being added first.
         this.Display_Pages.Add(new Display_Page_V2(this, (Display_Page_V2)Pages_Selection[0]));

         // Two color themes are added, both built with the default constructor.
         COLOR_Themes.Add(new ColorTheme());
         COLOR_Themes.Add(new ColorTheme());
      }

      /// <summary>
      /// Sets out the built-in media in flash memory. Each item's address comes after the one
      /// before it. The list given in is emptied first, so it holds only these items afterwards.
      /// The text returned lists each item's address and size, plus the final end address.
      /// </summary>
      public override string Initialise_System_MediaItemsList(ref List<MediaItem> mlist)
      {
         string mtxt = "";
         mlist.Clear();
         // The running flash address. Every item begins at a multiple of 4096, because each size
         // is rounded up before this is advanced.
         uint mem_pt = 0;
         {
            MediaItem murl = new MediaItem();
            murl.TYPE = default(MediaItem.dtype);
            murl.width = 0;         //init here is the URL string object
            murl.height = 0;
            murl.stride = 3;
            murl.count = 0;
            murl.coding = MediaItem.encoding.L1;
            murl.flash_address = mem_pt;
            // The URL entry has to be at index 0 and address 0. The items after it depend on that
            // position.
            mlist.Add(murl);                //first entry MUST BE URL
            uint size = murl.lengthbytes;
            mtxt += "Link index 6: " + murl.width + " x " + murl.height + " x " + murl.stride + " @ " + mem_pt.ToString("X8") + " " + size + " bytes ";
            // Rounds the size up to the next 4096-byte block. For example, 5000 becomes 8192, and
            // 4096 stays 4096. A size of 0 stays 0, so the next item starts at the same address.
            if ((size % 4096) != 0)
            {
               size = ((size / 4096) + 1) * 4096;
            }
            mem_pt += size;
         }
         {
            MediaItem micns = new MediaItem(); //init here is the icons
            micns.Set_Binary_Data(MediaItem.Get_Binary_Data_From_Resources("SDM_330_ICONS_3_BIT"));
            micns.TYPE = MediaItem.dtype.ICON;
            micns.width = 60;
            micns.height = 60;
            micns.stride = 30;           //3 Bits per pixel
            // One icon takes height times stride, 60 * 30 = 1800 bytes. Integer division drops any
            // partial icon at the end of the data. A count above 255 would wrap around when cast
            // to byte.
            micns.count = (byte)(micns.lengthbytes / (60 * 30));
            micns.coding = MediaItem.encoding.L4;
            micns.flash_address = mem_pt;
            mlist.Add(micns);                //add it to the flash list
            uint size = micns.lengthbytes;
            mtxt += "Icons Set: " + mem_pt.ToString("X8") + " " + size + " bytes ";
            // The same 4096-byte rounding as for the URL entry, so that the font set begins on a
            // block boundary.
            if ((size % 4096) != 0)
            {
               size = ((size / 4096) + 1) * 4096;
            }
            mem_pt += size;
         }
         {
            MediaItem mfnt = new MediaItem();
            mfnt.Set_Binary_Data(MediaItem.Get_Binary_Data_From_Resources("SDM_330_FONTSET"));
            mfnt.TYPE = MediaItem.dtype.FONT;
            // The number of fonts is fixed here, not worked out from the length of the data.
            mfnt.count = 19;
            mfnt.coding = MediaItem.encoding.L4;
            mfnt.flash_address = mem_pt;
            mlist.Add(mfnt);                 //add it to the flash list
            uint size = mfnt.lengthbytes;
            mtxt += " Font Set: " + mem_pt.ToString("X8") + " " + size + " bytes ";
            if ((size % 4096) != 0)
            {
               size = ((size / 4096) + 1) * 4096;
            }
            mem_pt += size;
         }

         {
            MediaItem mp = new MediaItem();       //prepare the Valralio Images
            mp.Set_Binary_Data(MediaItem.Get_Binary_Data_From_Resources("VALRALIO_LOGO"));
            mp.TYPE = MediaItem.dtype.BITMAP;
            mp.width = 126;
            mp.height = 125;
            // Two pixels are packed into each byte, so the stride is half the width. Here 126 / 2
            // = 63. An odd width would lose its last pixel column to integer division.
            mp.stride = 126 / 2;
            mp.count = 1;
            mp.coding = MediaItem.encoding.L4;
            mp.flash_address = mem_pt;
            mlist.Add(mp);                    //add it to the flash list
            uint size = mp.lengthbytes;
            mtxt += " Valralio Logo: " + mem_pt.ToString("X8") + " " + size + " bytes ";
            if ((size % 4096) != 0)
            {
               size = ((size / 4096) + 1) * 4096;
            }
            mem_pt += size;
         }
         {
            MediaItem mp = new MediaItem();       //prepare the Valralio Images
            mp.Set_Binary_Data(MediaItem.Get_Binary_Data_From_Resources("MOTEC_LOGO"));
            mp.TYPE = MediaItem.dtype.BITMAP;
            mp.width = 246;
            mp.height = 212;
            // With two pixels per byte, 246 / 2 = 123 bytes per row.
            mp.stride = 246 / 2;
            mp.count = 1;
            mp.coding = MediaItem.encoding.L4;
            mp.flash_address = mem_pt;
            mlist.Add(mp);                    //add it to the flash list
            uint size = mp.lengthbytes;
            mtxt += " MoTeC Copyright Logo: " + mem_pt.ToString("X8") + " " + size + " bytes ";
            if ((size % 4096) != 0)
            {
               size = ((size / 4096) + 1) * 4096;
            }
            mem_pt += size;
         }

         {
            MediaItem mp = new MediaItem();       //prepare the Valralio Images
            mp.Set_Binary_Data(MediaItem.Get_Binary_Data_From_Resources("VALRALIO_BACKGROUND"));
            mp.TYPE = MediaItem.dtype.BITMAP;
            mp.width = 494;
            mp.height = 424;
            // 494 / 2 = 247 bytes per row. The image is larger than the 480 x 272 screen.
            mp.stride = 494 / 2;
            mp.count = 1;
            mp.coding = MediaItem.encoding.L4;
            mp.flash_address = mem_pt;
            mlist.Add(mp);                    //add it to the flash list
            uint size = mp.lengthbytes;
            mtxt += " Valralio Bkgrd: " + mem_pt.ToString("X8") + " " + size + " bytes ";
            if ((size % 4096) != 0)
            {
               size = ((size / 4096) + 1) * 4096;
            }
            mem_pt += size;
         }

         // mem_pt is now the first free address after the last rounded item. It is written as hex,
         // although the label says bytes.
         mtxt += " Finished " + mem_pt.ToString("X8") + " bytes ";
         return mtxt;
      }

      /// <summary>
      /// The method argument is not used. If the resource is missing, GetManifestResourceStream
      /// returns null, and nothing is loaded, with no error.
      /// </summary>
      void initialiseflashmap(ushort method)
      {
         // The name must match the embedded resource's full manifest name, namespace prefix
         // included. Any mismatch gives null.
         Stream stream2 = Assembly.GetExecutingAssembly().GetManifestResourceStream("VelnoNor.SDM_V2.SDM330_Strings.txt");
         if (stream2 != null)
         {
            string st = new StreamReader(stream2).ReadToEnd();             //now read the file
            Initialise_Function_Settings_from_Textfile(this, st);         //no particular translation unit required for this....
         }
      }

      /// <summary>
      /// Static, so it can describe a unit from its option bits without building a config. Only
      /// bits 0x2 and 0x4 add text. Bit 0 and any other bits add nothing.
      /// </summary>
      public static string Get_Options_Text(UInt16 options)
      {
         string ret = "SDM330";
         if ((options & 0x2) > 0) ret += " CAN Viewer";
         if ((options & 0x4) > 0) ret += " GPS TIMING";
         if (ret.Length > 0) ret = "SDM330 with" + ret;
         return ret;
      }
   }
}
