/*
 * Builds the complete, fixed configuration of a VMU901 device inside a single constructor, by
 * filling the collections and fields it inherits from Valralio_Config. The steps run in a set
 * order: device identity, communication buses, inputs and outputs, internal and math channels,
 * engine-log items and device settings. After those come a byte-offset map of the settings memory,
 * the engine-log memory offsets, and buffer limits and capability flags. No method here reads the
 * data back; other code reads the inherited members after construction. Within each list, an
 * item's position is simply the order of its Add call.
 */
using Valralio.DataTypes_v1;
using System;
using System.CodeDom;
using System.Windows.Forms;

namespace Valralio.SDM_V1
{
    /// <summary>
    /// Device-specific configuration: apart from the constructor, the only members it declares are
    /// three static seed values.
    /// </summary>
    public class VMU_901_Config : Valralio_Config
    {
        /// <summary>
        /// These are static, so all instances share them and a change affects every config built
        /// afterwards; their only use is as the initial values of the CAN TERM, CAN1 AUTO BITRATE
        /// and CAN1 BaudRate settings (1, 2 and 3).
        /// </summary>
        private static byte setting_value_1 = 1;
        private static byte setting_value_2 = 2;
        private static byte setting_value_3 = 3;

        public VMU_901_Config()
        {
            device_type      = DEVICE_TYPE_VMU901; //VMU901 
            device_type_str  = "VMU901"; //VMU901 
            

            // Runs before any of the lists below are filled, so it sees them in whatever state the
            // base class left them.
            Add_uSDMVMU_Functions();

            // New char arrays are zero-filled ('\0'), so two blank 64-character notes are stored;
            // the two add up to 2 × 64 = 128, the same size as the ADDR_NOTES region set further
            // down.
            char[] tmp = new char[64];
            char[] tmp2 = new char[64];

            Notes.Add(tmp);
            Notes.Add(tmp2);

            //
            // Communication buses
            //

            DataTypes_v1.CAN_Protocol CAN_Bus1 = new DataTypes_v1.CAN_Protocol();
            // Only port 1 is described, with all four hardware options switched on.
            CAN_Bus1.hardware.CAN_Port                         = 1;
            CAN_Bus1.hardware.OPTION_11_or_29_bit_tx_mode      = true;
            CAN_Bus1.hardware.OPTION_MSG_Filter                = true;
            CAN_Bus1.hardware.OPTION_Decoding_Modes            = true;
            CAN_Bus1.hardware.OPTION_software_controlled_termination = true;
            // The casts below read CAN_Buses[0], which is the bus just added only if the list was
            // empty beforehand; if anything had been added earlier, the templates would land on
            // that other bus instead.
            CAN_Buses.Add(CAN_Bus1);
            ((DataTypes_v1.CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new DataTypes_v1.CAN_RX_Protocol_Template("CAN bus 1 RX - SID", (ushort)0));
            ((DataTypes_v1.CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new DataTypes_v1.CAN_RX_Protocol_Template("CAN bus 1 RX - EID", (ushort)255));

            // Uses the same pattern as the CAN bus: one RS232 port, then two RX templates with
            // ushort arguments 0 and 255, attached through index 0 of the list.
            DataTypes_v1.RS232_Protocol RS232_Bus0 = new DataTypes_v1.RS232_Protocol();
            RS232_Bus0.hardware.RS232_Port = 1;
            RS232_Buses.Add(RS232_Bus0);
            ((DataTypes_v1.RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new DataTypes_v1.RS232_RX_Protocol_Template("CAN bus 1 RX - SID", (ushort)0));
            ((DataTypes_v1.RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new DataTypes_v1.RS232_RX_Protocol_Template("CAN bus 1 RX - EID", (ushort)255));

            //
            // Input assignments
            //

            ANALOG_Input AN_input01 = new DataTypes_v1.ANALOG_Input();
            // The pin and input_number values match (1 and 2) on every input and output in the
            // blocks that follow.
            AN_input01.pin = 1;
            AN_input01.input_number = 1;
            AN_input01.pull_up_available = 1;

            ANALOG_Input AN_input02 = new DataTypes_v1.ANALOG_Input();
            AN_input02.pin = 2;
            AN_input02.input_number = 2;
            AN_input02.pull_up_available = 1;


            AN_Inputs.Add(AN_input01);
            AN_Inputs.Add(AN_input02);


            //
            //Define Digital inputs
            //
            DIGITAL_Input DI_input01 = new DataTypes_v1.DIGITAL_Input();
            DI_input01.pin = 1;
            DI_input01.input_number = 1;
            DI_input01.pull_up_available = 1;

            DIGITAL_Input DI_input02 = new DataTypes_v1.DIGITAL_Input();
            DI_input02.pin = 2;
            DI_input02.input_number = 2;
            DI_input02.pull_up_available = 1;

            DI_Inputs.Add(DI_input01);
            DI_Inputs.Add(DI_input02);

            //
            //Define INPUT Frequency Channels
            //
            FREQUENCY_Input FR_input01 = new DataTypes_v1.FREQUENCY_Input();
            // Frequency inputs set pull_up_option, whereas the analog and digital inputs set
            // pull_up_available.
            FR_input01.pin = 1;
            FR_input01.input_number = 1;
            FR_input01.pull_up_option = 1;

            FREQUENCY_Input FR_input02 = new DataTypes_v1.FREQUENCY_Input();
            FR_input02.pin = 2;
            FR_input02.input_number = 2;
            FR_input02.pull_up_option = 1;

            FREQ_Inputs.Add(FR_input01);
            FREQ_Inputs.Add(FR_input02);
            

            // 
            //Auxiliary Outputs
            //
            AUX_Output AUX_output01 = new DataTypes_v1.AUX_Output();
            AUX_output01.output_number = 1;
            AUX_output01.pin = 1;
            // Both auxiliary outputs are marked high side; neither is set up as low side.
            AUX_output01.is_high_side = true; // High side

            AUX_Output AUX_output02 = new DataTypes_v1.AUX_Output();
            AUX_output02.output_number = 2;
            AUX_output02.pin = 2;
            AUX_output02.is_high_side = true; // High side

            AUX_Outputs.Add(AUX_output01);
            AUX_Outputs.Add(AUX_output02);
            

            // 
            // Define INTERNAL Channels
            // INTERN_Channel(int number, string name, string unit, byte history, byte display_color, byte image_index)
            //
            int _val=0;


            // Numbering works like this: _val starts at 0 and is post-incremented, so the three
            // channels here get 0, 1 and 2. The explicitly numbered channels (51 to 54, and 55
            // further down) leave the counter alone, and "SD Temperature" continues the sequence
            // at 3.
            INT_Channels.Add(new INTERN_Channel(_val++, "CPU speed", "GHz", 0, 118, 0x2));
            INT_Channels.Add(new INTERN_Channel(_val++, "External VIN", "V", 0, 119, 0x2));
            INT_Channels.Add(new INTERN_Channel(_val++, "Internal VIN", "V", 0, 119, 0x2));
            // These fixed numbers sit just above the automatic range, whose last value is 50 at
            // "Battery Charging Current". If another _val++ channel is added anywhere, the counter
            // reaches 51 and clashes with "OP Mode", so the fixed numbers would have to move too.
            INT_Channels.Add(new INTERN_Channel(51, "OP Mode", "", 0, 128, 0));
            INT_Channels.Add(new INTERN_Channel(52, "Error code", "", 0, 128, 0));

            INT_Channels.Add(new INTERN_Channel(53, "CAN Temperature", "?C", 0, 17, 1));
            INT_Channels.Add(new INTERN_Channel(54, "PCB Temperature", "?C", 0, 17, 1));

            INT_Channels.Add(new INTERN_Channel(_val++, "SD Temperature", "?C", 0, 128, 0));
            INT_Channels.Add(new INTERN_Channel(_val++, "SD Fill level", "%", 0, 29, 1));

            INT_Channels.Add(new INTERN_Channel(_val++, "CPU Temperature", "?C", 0, 17, 0));

            INT_Channels.Add(new INTERN_Channel(_val++, "5V reg. Current", "A", 0, 123, 2));
            INT_Channels.Add(new INTERN_Channel(_val++, "5V aux. Current", "A", 0, 123, 2));

            INT_Channels.Add(new INTERN_Channel(_val++, "Internal Temperature", "?C", 0, 22, 2));

            INT_Channels.Add(new INTERN_Channel(_val++, "Odometer", "m", 0, 19, 0));
            INT_Channels.Add(new INTERN_Channel(_val++, "Engine hours", "sec", 0, 0, 0));
            INT_Channels.Add(new INTERN_Channel(_val++, "Trip 1", "m", 0, 100, 0));
            INT_Channels.Add(new INTERN_Channel(_val++, "Trip 2", "m", 0, 100, 0));

            // Per the parameter comment above, the last three arguments are history, display_color
            // and image_index; every channel in this list passes 0 for history.
            INT_Channels.Add(new INTERN_Channel(_val++, "Analog 1", "V", 0, 0, 1));
            INT_Channels.Add(new INTERN_Channel(_val++, "Analog 2", "V", 0, 0, 0));
            INT_Channels.Add(new INTERN_Channel(_val++, "Digital 1", "", 0, 0, 0));
            INT_Channels.Add(new INTERN_Channel(_val++, "Digital 2", "", 0, 0, 0));
            INT_Channels.Add(new INTERN_Channel(_val++, "Frequency 1", "kHz", 0, 32, 0));
            INT_Channels.Add(new INTERN_Channel(_val++, "Frequency 2", "kHz", 0, 32, 0));
            INT_Channels.Add(new INTERN_Channel(_val++, "Frequency 3", "kHz", 0, 32, 0));

            INT_Channels.Add(new INTERN_Channel(_val++, "GPS_HDOP", "", 0, 32, 0));
            INT_Channels.Add(new INTERN_Channel(_val++, "GPS_Satellites", "", 0, 32, 0));
            INT_Channels.Add(new INTERN_Channel(_val++, "GPS_Time", "", 0, 32, 0));

            INT_Channels.Add(new INTERN_Channel(_val++, "Engine Load", "%", 0, 1, 0));
            INT_Channels.Add(new INTERN_Channel(_val++, "Fuel Economy", "km/l", 0, 1, 0));
            INT_Channels.Add(new INTERN_Channel(_val++, "Fuel Level", "%", 0, 1, 0));
            INT_Channels.Add(new INTERN_Channel(_val++, "Fuel Used", "liter", 0, 22, 1));
            INT_Channels.Add(new INTERN_Channel(_val++, "Trip Fuel Used", "liter", 0, 22, 1));
            INT_Channels.Add(new INTERN_Channel(_val++, "Inst. Fuel Used", "liter", 0, 22, 1));
            // This fixed 55 does not advance _val, so "Battery Level" on the next line still gets
            // 29, following "Inst. Fuel Used" at 28.
            INT_Channels.Add(new INTERN_Channel(55, "Fuel Cell Level", "%", 0, 46, 2));
            INT_Channels.Add(new INTERN_Channel(_val++, "Battery Level", "%", 0, 0, 0));
            INT_Channels.Add(new INTERN_Channel(_val++, "External Voltage", "V", 0, 0, 0));
            INT_Channels.Add(new INTERN_Channel(_val++, "Battery Voltage", "V", 0, 29, 1));
            INT_Channels.Add(new INTERN_Channel(_val++, "Engine RPM", "rpm", 0, 19, 3));
            INT_Channels.Add(new INTERN_Channel(_val++, "Engine Speed", "km/h", 0, 29, 1));
            INT_Channels.Add(new INTERN_Channel(_val++, "Engine Water temperature", "°C", 0, 29, 1));
            INT_Channels.Add(new INTERN_Channel(_val++, "Engine Oil temperature", "°C", 0, 29, 1));
            INT_Channels.Add(new INTERN_Channel(_val++, "Engine Throttle position", "%", 0, 0, 0));
            INT_Channels.Add(new INTERN_Channel(_val++, "Gear Position", "Gear", 0, 29, 4));
            INT_Channels.Add(new INTERN_Channel(_val++, "Wheel Speed Front Left", "km/h", 0, 45, 0));
            INT_Channels.Add(new INTERN_Channel(_val++, "Wheel Speed  Front Right", "km/h", 0, 44, 0));
            INT_Channels.Add(new INTERN_Channel(_val++, "Wheel Speed Rear Left", "km/h", 0, 0, 0));
            INT_Channels.Add(new INTERN_Channel(_val++, "Wheel Speed Rear Right", "km/h", 0, 0, 0));
            INT_Channels.Add(new INTERN_Channel(_val++, "Vehicle Speed", "km/h", 0, 0, 0));
            INT_Channels.Add(new INTERN_Channel(_val++, "Steer Angle", "radian", 0, 0, 0));
            INT_Channels.Add(new INTERN_Channel(_val++, "Horn Pad", "", 0, 0, 0));
            INT_Channels.Add(new INTERN_Channel(_val++, "TC Lamp", "", 0, 0, 0));
            INT_Channels.Add(new INTERN_Channel(_val++, "TC Enable Switch", "", 0, 0, 0));
            INT_Channels.Add(new INTERN_Channel(_val++, "Warning Lamp", "", 0, 0, 0));
            INT_Channels.Add(new INTERN_Channel(_val++, "Launch RPM", "rpm", 0, 0, 0));
            INT_Channels.Add(new INTERN_Channel(_val++, "Launch Enable Switch", "", 0, 0, 0));
            // This is the last auto-numbered channel, and it takes 50. In total the list holds 56
            // channels: 51 automatic (0 to 50) and 5 fixed (51 to 55).
            INT_Channels.Add(new INTERN_Channel(_val++, "Battery Charging Current", "A", 0, 0, 0));

            // Eight MATH_Channel objects built with default values, one here and seven below.
            MATH_Channels.Add(new MATH_Channel());

            MATH_Channels.Add(new MATH_Channel());
            MATH_Channels.Add(new MATH_Channel());
            MATH_Channels.Add(new MATH_Channel());
            MATH_Channels.Add(new MATH_Channel());
            MATH_Channels.Add(new MATH_Channel());
            MATH_Channels.Add(new MATH_Channel());
            MATH_Channels.Add(new MATH_Channel());

            //
            // Engine log items
            //
            Engine_Log_Item ENG_LOG_total_time = new Engine_Log_Item(1, "Total", "Format:RTC");
            ENG_LOG_Parameters.Add(ENG_LOG_total_time);

            Engine_Log_Item ENG_LOG_date = new Engine_Log_Item(1, "Date", "Format:RTC");
            ENG_LOG_Parameters.Add(ENG_LOG_date);

            Engine_Log_Item ENG_LOG_start_time = new Engine_Log_Item(1, "Start time", "Format:RTC");
            ENG_LOG_Parameters.Add(ENG_LOG_start_time);

            Engine_Log_Item ENG_LOG_distance = new Engine_Log_Item(1, "Trip distance", "Format:RTC");
            ENG_LOG_Parameters.Add(ENG_LOG_distance);

            Engine_Log_Item ENG_LOG_odometer = new Engine_Log_Item(1, "Odometer", "Format:RTC");
            ENG_LOG_Parameters.Add(ENG_LOG_odometer);

            Engine_Log_Item ENG_LOG_odometer2 = new Engine_Log_Item(1, "Odometer 2", "Format:RTC");
            ENG_LOG_Parameters.Add(ENG_LOG_odometer2);

            Engine_Log_Item ENG_LOG_edrpm = new Engine_Log_Item(1, "EDRPM", "Format:RTC");
            ENG_LOG_Parameters.Add(ENG_LOG_edrpm);

            Engine_Log_Item ENG_LOG_gearchanges = new Engine_Log_Item(1, "Gear changes", "Format:RTC");
            ENG_LOG_Parameters.Add(ENG_LOG_gearchanges);

            Engine_Log_Item ENG_LOG_gear1_rpm = new Engine_Log_Item(3, "Gear1 RPM", "Format:RTC");
            ENG_LOG_Parameters.Add(ENG_LOG_gear1_rpm);

            Engine_Log_Item ENG_LOG_gear2_rpm = new Engine_Log_Item(3, "Gear2 RPM", "Format:RTC");
            ENG_LOG_Parameters.Add(ENG_LOG_gear2_rpm);

            Engine_Log_Item ENG_LOG_gear3_rpm = new Engine_Log_Item(3, "Gear3 RPM", "Format:RTC");
            ENG_LOG_Parameters.Add(ENG_LOG_gear3_rpm);

            Engine_Log_Item ENG_LOG_gear4_rpm = new Engine_Log_Item(3, "Gear4 RPM", "Format:RTC");
            ENG_LOG_Parameters.Add(ENG_LOG_gear4_rpm);

            Engine_Log_Item ENG_LOG_other_rpm = new Engine_Log_Item(3, "Other RPM", "Format:RTC");
            ENG_LOG_Parameters.Add(ENG_LOG_other_rpm);

            Engine_Log_Item ENG_LOG_coolant_high = new Engine_Log_Item(3, "Coolant high", "Format:RTC");
            ENG_LOG_Parameters.Add(ENG_LOG_coolant_high);

            Engine_Log_Item ENG_LOG_oil_high = new Engine_Log_Item(3, "Oil high", "Format:RTC");
            ENG_LOG_Parameters.Add(ENG_LOG_oil_high);

            Engine_Log_Item ENG_LOG_oil_press_low = new Engine_Log_Item(3, "Oil press low", "Format:RTC");
            ENG_LOG_Parameters.Add(ENG_LOG_oil_press_low);

            //
            // Device setting
            //

            Settings.Add(new Valralio_Device_Setting("GSM LEVEL", 0));

            Settings.Add(new Valralio_Device_Setting("CH4 MODE", "CH4 mode selection", (ushort)0));

            Settings.Add(new Valralio_Device_Setting("CH3 MODE", "Channel mode selection", (ushort)0));

            Settings.Add(new Valralio_Device_Setting("CH2 MODE", "Channel mode selection", (ushort)0));

            Settings.Add(new Valralio_Device_Setting("CH1 MODE", 0));

            Settings.Add(new Valralio_Device_Setting("GSM MODE", 0));

            Settings.Add(new Valralio_Device_Setting("GSM PORT POWER", 0));

            Settings.Add(new Valralio_Device_Setting("GSM POWER ON DELAY", "Power on delay", (ushort)0));

            Settings.Add(new Valralio_Device_Setting("GSM POWER OFF DELAY", "Power off delay", (ushort)0));
            Settings.Add(new Valralio_Device_Setting("CAN TERMINATION RESISTOR", "Termination resistor", (ushort)0));
            Settings.Add(new Valralio_Device_Setting("UTC OFFSET", 0));
            // These three values come from the static fields setting_value_1 to setting_value_3,
            // so they read 1, 2 and 3 unless those fields were changed before this instance was
            // constructed.
            Settings.Add(new Valralio_Device_Setting("CAN TERM", (ushort)setting_value_1));
            Settings.Add(new Valralio_Device_Setting("CAN1 AUTO BITRATE", (ushort)setting_value_2));

            Settings.Add(new Valralio_Device_Setting("CAN1 BaudRate", (ushort)setting_value_3));
            
            // Two of the plain-value settings start from non-zero values, 26 and 43; another 26
            // follows at Bluetooth Tx2-EID.
            Settings.Add(new Valralio_Device_Setting("CAN1 Output Frequency", (ushort)26));
            Settings.Add(new Valralio_Device_Setting("CAN TX GSM Modem Operation Mode", (ushort)43));
            Settings.Add(new Valralio_Device_Setting("CAN GSM Modem Operation Mode", "Modem operation mode", (ushort)0));

            Settings.Add(new Valralio_Device_Setting("RS232", "RS232 port", (ushort)0));

            Settings.Add(new Valralio_Device_Setting("RS232 BaudRate", (ushort)0));

            Settings.Add(new Valralio_Device_Setting("VALRALIO RS232 Input Protocol", (ushort)0));

            Settings.Add(new Valralio_Device_Setting("Bluetooth Tx1-SID", (ushort)0));

            Settings.Add(new Valralio_Device_Setting("Bluetooth Tx1-EID", (ushort)0));

            Settings.Add(new Valralio_Device_Setting("Bluetooth Tx2-SID", "Bluetooth message 2", (ushort)0));

            Settings.Add(new Valralio_Device_Setting("Bluetooth Tx2-EID", (ushort)26));
            Settings.Add(new Valralio_Device_Setting("Bluetooth Tx3-SID", (ushort)0));

            Settings.Add(new Valralio_Device_Setting("Bluetooth Tx3-EID", (ushort)0));

            Settings.Add(new Valralio_Device_Setting("Bluetooth Tx4-SID", (ushort)0));

            // Only these three Bluetooth settings use the overload with two extra int arguments,
            // passing (2, 2), (2, 2) and (3, 3).
            Settings.Add(new Valralio_Device_Setting("Bluetooth Tx4-EID", (ushort)0, 2, 2));

            Settings.Add(new Valralio_Device_Setting("Bluetooth Tx5-SID", (ushort)0, 2, 2));

            Settings.Add(new Valralio_Device_Setting("Bluetooth Tx5-EID", (ushort)0, 3, 3));

            Settings.Add(new Valralio_Device_Setting("Bluetooth Tx6-SID", (ushort)0));

            Settings.Add(new Valralio_Device_Setting("Bluetooth Tx6-EID", "Bluetooth message 6", (ushort)0));

            Settings.Add(new Valralio_Device_Setting("Bluetooth Tx7-SID", "Bluetooth message 7", (ushort)0));

            Settings.Add(new Valralio_Device_Setting("Bluetooth Tx7-EID", "Bluetooth message 7", (ushort)0));

            //
            // Address Settings
            //

            ADDR_SETTINGS_RANGE_START = 0;
            // Every region below is an offset from ADDR_SETTINGS_RANGE_START, so changing the
            // start moves all of them together. They are listed in ascending order, and each one
            // ends where the next begins.
            ADDR_SETTINGS_RANGE_END = ADDR_SETTINGS_RANGE_START + 13568; // Total number of bytes
            ADDR_SETTINGS = 0 + ADDR_SETTINGS_RANGE_START;
            // The region sizes come from the differences between neighbouring offsets. For
            // example, settings use 0 to 800 (800 bytes), analogs 800 to 1664 (864 bytes) and
            // digitals 1664 to 1760 (96 bytes). Making any region larger means shifting every
            // offset after it.
            ADDR_ANALOGS = 800 + ADDR_SETTINGS_RANGE_START;
            ADDR_DIGITALS = 1664 + ADDR_SETTINGS_RANGE_START;
            ADDR_FREQUENCY = 1760 + ADDR_SETTINGS_RANGE_START;
            ADDR_AUX = 1952 + ADDR_SETTINGS_RANGE_START;
            // The CAN RX region runs from 2048 to 6144, which is 4096 bytes; custom RS232 (7968 to
            // 12064) is the same size.
            ADDR_CAN_RX = 2048 + ADDR_SETTINGS_RANGE_START;
            ADDR_CAN_SETUP = 6144 + ADDR_SETTINGS_RANGE_START;
            ADDR_CAN_TX = 6176 + ADDR_SETTINGS_RANGE_START;
            ADDR_INTERNS = 6944 + ADDR_SETTINGS_RANGE_START;
            ADDR_CUSTOM_RS232 = 7968 + ADDR_SETTINGS_RANGE_START;
            ADDR_RS232_SETUP = 12064 + ADDR_SETTINGS_RANGE_START;
            // The notes region runs from 12096 to 12224, which is 128 bytes.
            ADDR_NOTES = 12096 + ADDR_SETTINGS_RANGE_START;
            ADDR_MATH_CHANNELS = 12224 + ADDR_SETTINGS_RANGE_START;
            ADDR_CAN_RS232_MODES = 12992 + ADDR_SETTINGS_RANGE_START;
            ADDR_ENG_LOG_PARAMETERS = 13008 + ADDR_SETTINGS_RANGE_START;
            ADDR_TRACK_DATA = 13040 + ADDR_SETTINGS_RANGE_START;
            // The last region runs from 13440 to the range end at 13568, which is 128 bytes. If it
            // grows, ADDR_SETTINGS_RANGE_END has to grow with it.
            ADDR_LOG_RATES_SETUP = 13440 + ADDR_SETTINGS_RANGE_START;




            //
            // Engine log items
            //
            DEVICE_alarms_log_cnt = 100;
            DEVICE_alarms_log_accu = 32;

            // The odometer, trip 1, trip 2 and engine-hour offsets are 4 bytes apart. From engine
            // hours (12) to date-time (28) there are 16 bytes, and date-time takes 4 bytes before
            // the alarms log starts at 32.
            ADDR_ENGINE_LOG_OFFSET_ODO = 0;
            ADDR_ENGINE_LOG_OFFSET_TRIP1 = 4;
            ADDR_ENGINE_LOG_OFFSET_TRIP2 = 8;
            ADDR_ENGINE_LOG_OFFSET_ENGHOUR = 12;

            ADDR_ENGINE_LOG_OFFSET_DATETIME = 28;

            ADDR_ENGINE_LOG_OFFSET_ALARMS_LOG = 32;

            // The alarms log covers 32 to 832, which is 800 bytes; that works out to 8 bytes for
            // each of the 100 entries in DEVICE_alarms_log_cnt.
            ADDR_ENGINE_LOG_OFFSET_ALARMS_LOG_IDX = 832;

            // From 848 to 976 there are 128 bytes, which is 4 bytes for each of the 32 entries in
            // DEVICE_alarms_log_accu. The index block before it spans 832 to 848, which is 16
            // bytes.
            ADDR_ENGINE_LOG_OFFSET_ALARMS_ACCU = 848;

            ADDR_ENGINE_LOG_OFFSET_MAXMIN = 976;

            // The max/min block spans 976 to 992, which is 16 bytes. ACCU is the last offset, and
            // no end is set for it here.
            ADDR_ENGINE_LOG_OFFSET_ACCU = 992;

            DEVICE_settings_number = 100;

            //
            // Device buffers
            //
            DEVICE_logbuffer_size = 64;
            // Data_Item is written through its type name, so this is a static member: building
            // this config changes the value for every Data_Item user. It is set to the same 64 as
            // the instance's buffer size and empty index.
            Data_Item.Logbuffer_empty_position = 64;
            DEVICE_logbuffer_empty_index = 64;
            DEVICE_flagbuffer_size = 64;

            // Display, graph, page and review features are all set to 0 for this device.
            DEVICE_display_channel_limits = 0;
            DEVICE_display_gauge_labels = 0;

            DEVICE_log_graph_factors = 0;
            DEVICE_max_pages_number = 0;
            DEVICE_bytes_per_page_configuration = 0;
            DEVICE_review_datasets_number = 0;
            // These limits allow up to 128 CAN RX items, 16 CAN TX messages and 128 RS232 RX
            // items.
            DEVICE_max_can_rx_items = 128;
            DEVICE_max_can_tx_messages = 16;
            DEVICE_max_rs232_rx_items = 128;
            DEVICE_display_type = 0;
            DEVICE_has_shift_leds = false;
            DEVICE_max_log_rate = 5;                       // Maximum number of allowed log rates
            // This is also a static Data_Item member, set to match DEVICE_max_log_rate; if one of
            // them changes, the other should change with it.
            Data_Item.max_log_rate = 5;

            // New Flags
            DEVICE_variable_logging = true;
            DEVICE_Engine_Log = true;
            DEVICE_Performance_Log = true;
            DEVICE_Laps_Log = true;
            DEVICE_gps_laptiming_capable = true;

            // This device does not have upgrade options
            DEVICE_upgrade_options_available = false;

            //This device does have Real-Time streaming capabilyt
            DEVICE_stream_realtime_channels = true;
            // Realtime channel streaming and simulation-channel reception are both enabled.
            DEVICE_receive_simulation_channels = true;

            // 33554432 is 32 × 1024 × 1024, which is 2^25.
            DEVICE_logging_memory_size = 33554432; //32Mb
            DEVICE_logging_files_capacity = 100; //100 files supported
        }
    }
}
