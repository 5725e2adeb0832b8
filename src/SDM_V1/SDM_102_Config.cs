/*
 * Fills a configuration object with the fixed defaults for device type 102. These cover one CAN
 * bus and one RS232 port with their receive templates, four each of analog, digital and frequency
 * inputs, internal and math channels, engine-log items, a settings list, a catalogue of display
 * pages, and the memory addresses and limits for this device. All of it happens in the instance
 * constructor, which appends to inherited lists and writes inherited fields in a fixed order:
 * notes, buses, inputs and channels first, then settings, then the page catalogue, the first
 * displayed page and Initialise_Display_Pages, and finally the address map and device limits. A
 * static constructor sets the SETTINGS_GROUP_n fields before the first instance is built, and the
 * settings entries read their group numbers from those fields. Two static fields on Data_Item are
 * also written, so building this object changes state shared by every Data_Item.
 */
using System;

namespace Valralio.SDM_V1
{
    /// <summary>
    /// Apart from the private static group numbers, this class declares no fields of its own. All
    /// the per-device data lives in members inherited from the base configuration class, and the
    /// constructor below fills them in. A new instance therefore holds the complete default
    /// configuration as soon as the constructor returns, with no separate load step in this class.
    /// </summary>
    public class SDM_102_Config : Valralio_Config
    {
       

        /// <summary>
        /// Builds the defaults only by appending to inherited lists and assigning inherited fields,
        /// so it takes no parameters and has no input to check. Block order matters in three
        /// places. The CAN and RS232 templates are reached through index 0 of their bus lists, so
        /// each bus must be added before its templates. The page settings are reached through
        /// Pages_Selection[scr], so each page must be added before its settings. Display_Pages
        /// reads Pages_Selection[0], so the catalogue must be filled before that read.
        /// </summary>
        public SDM_102_Config()
        {
            // General
            device_type = 102;
            device_type_str = "Shift Data Manager";

            // Config: Functions
            Add_uSDMVMU_Functions();

            // Config: Notes
            char[] notes_line1 = new char[64];
            // Both note lines are new 64-element char arrays, so every character starts as the
            // null character, and nothing is written into them here. Two lines of 64 give 128
            // characters. That equals the 0x80 (128) bytes between ADDR_NOTES (0x3520) and
            // ADDR_CAN_RS232_MODES (0x35a0), which are set at the end of the constructor.
            char[] notes_line2 = new char[64];
            // Line one is added before line two, so Notes position 0 holds the first note line and
            // position 1 holds the second.
            Notes.Add(notes_line1);
            Notes.Add(notes_line2);
            
            // Config: CAN
            Valralio.DataTypes_v1.CAN_Protocol can_temp = new Valralio.DataTypes_v1.CAN_Protocol();
            // The bus object is fully configured on the local variable before it is added, so
            // CAN_Buses never holds a half-set bus. It is bound to CAN port 1.
            can_temp.hardware.CAN_Port = 1;
            // Three hardware options are switched on: 11-or-29-bit transmit mode, message
            // filtering and decoding modes.
            can_temp.hardware.OPTION_11_or_29_bit_tx_mode = true;
            can_temp.hardware.OPTION_MSG_Filter = true;
            can_temp.hardware.OPTION_Decoding_Modes = true;
            // Software-controlled termination is the one hardware option set to false here; the
            // other three option flags are true.
            can_temp.hardware.OPTION_software_controlled_termination = false;
            // OBD support is a protocol-level flag on the bus object, set separately from the
            // hardware options above it.
            can_temp.supports_obd = true;
            // After this Add, the templates below are reached as CAN_Buses[0] cast to
            // CAN_Protocol. That is the bus just added only while nothing else sits ahead of it in
            // CAN_Buses, and if index 0 held another type the cast would throw
            // InvalidCastException. Each of the 28 templates pairs a label with a number, and list
            // order does not follow the number. For example, 255 is second, 'Transmission 2' (14)
            // precedes 'Transmission 1' (15), and 2, 6 and 19 are not used.
            CAN_Buses.Add(can_temp);

            ((Valralio.DataTypes_v1.CAN_Protocol)this.CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("Device Index", 0));
            ((Valralio.DataTypes_v1.CAN_Protocol)this.CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("Unassigned", 255));
            ((Valralio.DataTypes_v1.CAN_Protocol)this.CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("Logging Log Entry", 1));
            ((Valralio.DataTypes_v1.CAN_Protocol)this.CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("Accelerometer g", 3));
            ((Valralio.DataTypes_v1.CAN_Protocol)this.CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("Brake Pressure, Steering Angle", 4));
            ((Valralio.DataTypes_v1.CAN_Protocol)this.CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("Sonic Distance", 5));
            ((Valralio.DataTypes_v1.CAN_Protocol)this.CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("Distance, Wiper Delay", 7));
            ((Valralio.DataTypes_v1.CAN_Protocol)this.CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("EEC1", 8));
            ((Valralio.DataTypes_v1.CAN_Protocol)this.CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("EEC2", 9));
            ((Valralio.DataTypes_v1.CAN_Protocol)this.CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("Steering Column Control", 10));
            ((Valralio.DataTypes_v1.CAN_Protocol)this.CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("Cruise/Engine/Shutdown 2", 11));
            ((Valralio.DataTypes_v1.CAN_Protocol)this.CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("Cruise Control, VREF", 12));
            ((Valralio.DataTypes_v1.CAN_Protocol)this.CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("Shutdowns", 13));
            ((Valralio.DataTypes_v1.CAN_Protocol)this.CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("Transmission 2", 14));
            ((Valralio.DataTypes_v1.CAN_Protocol)this.CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("Transmission 1", 15));
            ((Valralio.DataTypes_v1.CAN_Protocol)this.CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("Retarder", 16));
            ((Valralio.DataTypes_v1.CAN_Protocol)this.CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("Retarder, Auxiliary", 17));
            ((Valralio.DataTypes_v1.CAN_Protocol)this.CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("Wheel Speed & Rotation", 18));
            ((Valralio.DataTypes_v1.CAN_Protocol)this.CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("Fuel Economy", 20));
            ((Valralio.DataTypes_v1.CAN_Protocol)this.CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("Aftertreatment", 21));
            ((Valralio.DataTypes_v1.CAN_Protocol)this.CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("Vehicle Electrical Power", 22));
            ((Valralio.DataTypes_v1.CAN_Protocol)this.CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("HRW - Smart Trailers BS v1.98", 23));
            ((Valralio.DataTypes_v1.CAN_Protocol)this.CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("Trailer Alarms", 24));
            ((Valralio.DataTypes_v1.CAN_Protocol)this.CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("Clock Time & Date", 25));
            ((Valralio.DataTypes_v1.CAN_Protocol)this.CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("Trailer Weight & Temperature", 26));
            ((Valralio.DataTypes_v1.CAN_Protocol)this.CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("Calibration", 27));
            ((Valralio.DataTypes_v1.CAN_Protocol)this.CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("Lamp Intensity", 28));
            ((Valralio.DataTypes_v1.CAN_Protocol)this.CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("Trip Information", 29));
            // RS232
            Valralio.DataTypes_v1.RS232_Protocol rs232_temp = new Valralio.DataTypes_v1.RS232_Protocol();
            // The RS232 port object is bound to port 1 before it is added, the same way the CAN
            // bus is built above.
            rs232_temp.hardware.RS232_Port = 1;
            // The 13 RS232 receive templates that follow are reached through RS232_Buses[0], under
            // the same index-0 rule as the CAN list. Their numbers cover 0 through 11 once each,
            // plus 255, but not in numeric order. For example, 'Trip Information' (2) is added
            // before 'Logging Log Entry' (1), and 'Clock BCD' (3) comes last.
            RS232_Buses.Add(rs232_temp);

            // RS232
            ((Valralio.DataTypes_v1.RS232_Protocol)this.RS232_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.RS232_RX_Protocol_Template("Device Index", 0));
            ((Valralio.DataTypes_v1.RS232_Protocol)this.RS232_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.RS232_RX_Protocol_Template("Unassigned", 255));
            ((Valralio.DataTypes_v1.RS232_Protocol)this.RS232_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.RS232_RX_Protocol_Template("Trip Information", 2));
            ((Valralio.DataTypes_v1.RS232_Protocol)this.RS232_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.RS232_RX_Protocol_Template("Logging Log Entry", 1));
            ((Valralio.DataTypes_v1.RS232_Protocol)this.RS232_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.RS232_RX_Protocol_Template("Cruise Control Limits", 7));
            ((Valralio.DataTypes_v1.RS232_Protocol)this.RS232_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.RS232_RX_Protocol_Template("Trailer Reefer Data", 10));
            ((Valralio.DataTypes_v1.RS232_Protocol)this.RS232_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.RS232_RX_Protocol_Template("SDM Shift indicator and g-force", 6));
            ((Valralio.DataTypes_v1.RS232_Protocol)this.RS232_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.RS232_RX_Protocol_Template("CheckSUM2", 4));
            ((Valralio.DataTypes_v1.RS232_Protocol)this.RS232_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.RS232_RX_Protocol_Template("CheckSUM", 5));
            ((Valralio.DataTypes_v1.RS232_Protocol)this.RS232_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.RS232_RX_Protocol_Template("VALRALIO Engine Log Entry Full", 8));
            ((Valralio.DataTypes_v1.RS232_Protocol)this.RS232_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.RS232_RX_Protocol_Template("SDM Data", 9));
            ((Valralio.DataTypes_v1.RS232_Protocol)this.RS232_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.RS232_RX_Protocol_Template("Device Settings Refresh", 11));
            ((Valralio.DataTypes_v1.RS232_Protocol)this.RS232_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.RS232_RX_Protocol_Template("Clock BCD", 3));

            //
            // INPUTS
            //

            // Analogs
            Valralio.DataTypes_v1.ANALOG_Input temp = new Valralio.DataTypes_v1.ANALOG_Input();
            // Each analog input gets a pin equal to its input_number, from 1 to 4.
            // pull_up_available is 1 on inputs 1 and 2 and 0 on inputs 3 and 4, so only the first
            // two are marked as having a pull-up.
            temp.pin = 1;
            temp.input_number = 1;
            temp.pull_up_available = 1;
            Valralio.DataTypes_v1.ANALOG_Input temp2 = new Valralio.DataTypes_v1.ANALOG_Input();
            temp2.pin = 2;
            temp2.input_number = 2;
            temp2.pull_up_available = 1;
            Valralio.DataTypes_v1.ANALOG_Input temp3 = new Valralio.DataTypes_v1.ANALOG_Input();
            temp3.pin = 3;
            temp3.input_number = 3;
            temp3.pull_up_available = 0;
            Valralio.DataTypes_v1.ANALOG_Input temp4 = new Valralio.DataTypes_v1.ANALOG_Input();
            temp4.pin = 4;
            temp4.input_number = 4;
            temp4.pull_up_available = 0;
            // The four inputs are added only after all of them are configured, in input-number
            // order. AN_Inputs position 0 therefore holds input 1, and position 3 holds input 4.
            AN_Inputs.Add(temp);
            AN_Inputs.Add(temp2);
            AN_Inputs.Add(temp3);
            AN_Inputs.Add(temp4);

            // Digitals
            Valralio.DataTypes_v1.DIGITAL_Input temp_di = new Valralio.DataTypes_v1.DIGITAL_Input();
            // The digital inputs repeat the analog pattern exactly: pins and input numbers run
            // from 1 to 4, with pull_up_available set to 1 on the first two and 0 on the last two.
            temp_di.pin = 1;
            temp_di.input_number = 1;
            temp_di.pull_up_available = 1;
            Valralio.DataTypes_v1.DIGITAL_Input temp_di2 = new Valralio.DataTypes_v1.DIGITAL_Input();
            temp_di2.pin = 2;
            temp_di2.input_number = 2;
            temp_di2.pull_up_available = 1;
            Valralio.DataTypes_v1.DIGITAL_Input temp_di3 = new Valralio.DataTypes_v1.DIGITAL_Input();
            temp_di3.pin = 3;
            temp_di3.input_number = 3;
            temp_di3.pull_up_available = 0;
            Valralio.DataTypes_v1.DIGITAL_Input temp_di4 = new Valralio.DataTypes_v1.DIGITAL_Input();
            temp_di4.pin = 4;
            temp_di4.input_number = 4;
            temp_di4.pull_up_available = 0;
            // Added in input-number order, so DI_Inputs index i holds input i + 1, as with the
            // analog list.
            DI_Inputs.Add(temp_di);
            DI_Inputs.Add(temp_di2);
            DI_Inputs.Add(temp_di3);
            DI_Inputs.Add(temp_di4);

            // Frequency
            Valralio.DataTypes_v1.FREQUENCY_Input temp_freq = new Valralio.DataTypes_v1.FREQUENCY_Input();
            // Frequency inputs use a field named pull_up_option rather than pull_up_available, and
            // all four set it to 1. Inputs 1 and 2 set nothing else, so every other option keeps
            // whatever the FREQUENCY_Input constructor gives it.
            temp_freq.pin = 1;
            temp_freq.input_number = 1;
            temp_freq.pull_up_option = 1;

            Valralio.DataTypes_v1.FREQUENCY_Input temp_freq2 = new Valralio.DataTypes_v1.FREQUENCY_Input();
            temp_freq2.pin = 2;
            temp_freq2.input_number = 2;
            temp_freq2.pull_up_option = 1;

            Valralio.DataTypes_v1.FREQUENCY_Input temp_freq3 = new Valralio.DataTypes_v1.FREQUENCY_Input();
            temp_freq3.pin = 3;
            temp_freq3.input_number = 3;
            temp_freq3.pull_up_option = 1;
            // Pulse counting is enabled on inputs 3 and 4 only; inputs 1 and 2 leave
            // pulse_count_option untouched.
            temp_freq3.pulse_count_option = true;

            Valralio.DataTypes_v1.FREQUENCY_Input temp_freq4 = new Valralio.DataTypes_v1.FREQUENCY_Input();
            temp_freq4.pin = 4;
            temp_freq4.input_number = 4;
            temp_freq4.pull_up_option = 1;
            // Input 4 is the only frequency input with pulse division switched on, and the only
            // one given division value and text arrays.
            temp_freq4.pulse_division_option = true;
            // The value array and the text array line up by position: value 0 pairs with the text
            // beginning '0=', and value 1 with the text beginning '1='. Both arrays hold two
            // entries, and keeping them the same length keeps each value matched to its label.
            temp_freq4.pulse_division_values = new byte[] { 0, 1 };
            temp_freq4.pulse_division_text_values = new string[] { "0=0.125", "1=0.0625" };
            temp_freq4.pulse_count_option = true;

            // The four frequency inputs are added together after configuration, in input-number
            // order, the same as the analog and digital lists.
            FREQ_Inputs.Add(temp_freq);
            FREQ_Inputs.Add(temp_freq2);
            FREQ_Inputs.Add(temp_freq3);
            FREQ_Inputs.Add(temp_freq4);

            // Internal Channels

            // Telemetry
            int inx = 0;
            // The first INTERN_Channel argument is the channel number. inx++ passes the current
            // value and then increments, so this first channel gets 0 and inx becomes 1. The three
            // trailing hex arguments are passed through as given.
            INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(inx++, "Telemetry Data 1 - General", "TEL_GEN_1", 0x0, 0x0, 0x0));
            INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(inx++, "Tlm 1 - G-Force Longitudinal", "TLM_1_GFORCE_LON", 0x0, 0x77, 0x02));
            INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(inx++, "Tlm 1 - G-Force Lateral N-S", "TLM_1_GFORCE_LAT_NS", 0x0, 0x77, 0x02));
            // The four channels from here to the lateral tilt channel pass fixed numbers 17, 18,
            // 19 and 20 instead of inx++. The counter therefore stays at 3 across them, and the
            // next inx++ call resumes at 3. From this entry on, list position and channel number
            // differ: position 3 holds number 17.
            INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(17, "Tlm 1 - G-Force Lateral E-W", "TLM_1_GFORCE_LAT_EW", 0x0, 0x80, 0x0));
            INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(18, "Tlm 1 - G-Force Vertical", "TLM_1_GFORCE_VERT", 0x0, 0x80, 0x0));
            INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(19, "Tlm 1 - Longitudinal Tilt", "TLM_1_TILT_LON", 0x0, 0x11, 0x01));
            INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(20, "Tlm 1 - Lateral Tilt", "TLM_1_TILT_LAT", 0x0, 0x11, 0x01));
            // Counter trace from here: 'Telemetry Data 2 - General' gets 3, the nine Tlm 2
            // channels get 4 to 12, and the two frequency channels get 13 and 14. Battery backup
            // then gets 15 and 'Telemetry Data 1 - Time' gets 16. Together with the fixed 17 to
            // 20, the numbers 0 to 20 are each used exactly once.
            INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(inx++, "Telemetry Data 2 - General", "TEL_GEN_2", 0x0, 0x76, 0x02));
            INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(inx++, "Tlm 2 - G-Force Longitudinal", "TLM_2_GFORCE_LON", 0x0, 0x80, 0x0));
            INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(inx++, "Tlm 2 - G-Force Lateral N-S", "TLM_2_GFORCE_LAT_NS", 0x0, 0x30, 0x0));
            INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(inx++, "Tlm 2 - G-Force Lateral E-W", "TLM_2_GFORCE_LAT_EW", 0x0, 0x30, 0x0));
            INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(inx++, "Tlm 2 - G-Force Vertical", "TLM_2_GFORCE_VERT", 0x0, 0x0, 0x0));
            INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(inx++, "Tlm 2 - Longitudinal Tilt", "TLM_2_TILT_LON", 0x0, 0x1D, 0x01));
            INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(inx++, "Tlm 2 - Lateral Tilt", "TLM_2_TILT_LAT", 0x0, 0x13, 0x03));
            INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(inx++, "Tlm 2 - Yaw Rate", "TLM_2_YAW_RATE", 0x0, 0x1D, 0x01));
            INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(inx++, "Tlm 2 - Alarm Status", "TLM_2ALARM_STATUS", 0x0, 0x0, 0x0));
            INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(inx++, "Tlm 2 - Alarm Event", "TLM_2_ALARM_EVENT", 0x0, 0x1D, 0x01));

            // Freq/Battery Volt
            INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(true, inx++, "Frequency Left Front", "FREQ_LEFT_FRONT", 0x0, 0x0D, 0x00));
            // This channel and the one before it use the overload with a leading true; no other
            // internal channel in this list does.
            INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(true, inx++, "Frequency Right Front", "FREQ_RIGHT_FRONT", 0x0, 0x0D, 0x00));
            // Battery backup takes 15, and the time channel after it takes 16 in the last inx++
            // call. Any channel appended after that with inx++ would start at 17, a number already
            // given literally to 'Tlm 1 - G-Force Lateral E-W'.
            INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(inx++, "Battery NVMEM Backup", "BATT_NVMEM_BACK", 0x0, 0x0D, 0x00));

            // VMU
            INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(inx++, "Telemetry Data 1 - Time", "TEL_1_TIME", 0x0, 0x1D, 0x01));

            // MATH
            Valralio.DataTypes_v1.MATH_Channel temp4m = new Valralio.DataTypes_v1.MATH_Channel();
            // Four MATH_Channel objects are created with the parameterless constructor and added
            // with no fields set, so each holds that constructor's defaults. The locals temp4m to
            // temp7m are not touched again after their Add.
            MATH_Channels.Add(temp4m);
            Valralio.DataTypes_v1.MATH_Channel temp5m = new Valralio.DataTypes_v1.MATH_Channel();
            MATH_Channels.Add(temp5m);
            Valralio.DataTypes_v1.MATH_Channel temp6m = new Valralio.DataTypes_v1.MATH_Channel();
            MATH_Channels.Add(temp6m);
            Valralio.DataTypes_v1.MATH_Channel temp7m = new Valralio.DataTypes_v1.MATH_Channel();
            MATH_Channels.Add(temp7m);

            // Engine Log
            Engine_Log_Item eng_log_item01 = new Engine_Log_Item(1, "Axles Number", "UCHAR");
            // Sixteen engine-log items are created, and each is added right after it is built, so
            // list order matches the local names eng_log_item01 to eng_log_item16. All use the
            // type string 'UCHAR'.
            ENG_LOG_Parameters.Add(eng_log_item01);
            Engine_Log_Item eng_log_item02 = new Engine_Log_Item(1, "Engine Check Data", "UCHAR");
            ENG_LOG_Parameters.Add(eng_log_item02);
            Engine_Log_Item eng_log_item03 = new Engine_Log_Item(1, "Accelerometer Vertical OK", "UCHAR");
            ENG_LOG_Parameters.Add(eng_log_item03);
            Engine_Log_Item eng_log_item04 = new Engine_Log_Item(1, "Accelerometer Lateral OK", "UCHAR");
            ENG_LOG_Parameters.Add(eng_log_item04);
            Engine_Log_Item eng_log_item05 = new Engine_Log_Item(1, "TL Electrical Power OK", "UCHAR");
            ENG_LOG_Parameters.Add(eng_log_item05);
            Engine_Log_Item eng_log_item06 = new Engine_Log_Item(1, "TL Tilt Left OK", "UCHAR");
            ENG_LOG_Parameters.Add(eng_log_item06);
            Engine_Log_Item eng_log_item07 = new Engine_Log_Item(1, "TL Tilt Right OK", "UCHAR");
            ENG_LOG_Parameters.Add(eng_log_item07);
            Engine_Log_Item eng_log_item08 = new Engine_Log_Item(1, "Steering Angle OK", "UCHAR");
            ENG_LOG_Parameters.Add(eng_log_item08);
            // From here the first argument changes from 1 to 3 and stays 3 for the remaining eight
            // items; the first eight items all pass 1.
            Engine_Log_Item eng_log_item09 = new Engine_Log_Item(3, "Ambient Light", "UCHAR");
            ENG_LOG_Parameters.Add(eng_log_item09);
            Engine_Log_Item eng_log_item10 = new Engine_Log_Item(3, "Intensity Display", "UCHAR");
            ENG_LOG_Parameters.Add(eng_log_item10);
            Engine_Log_Item eng_log_item11 = new Engine_Log_Item(3, "Intensity Keypad", "UCHAR");
            ENG_LOG_Parameters.Add(eng_log_item11);
            Engine_Log_Item eng_log_item12 = new Engine_Log_Item(3, "Lateral Left LCSD", "UCHAR");
            ENG_LOG_Parameters.Add(eng_log_item12);
            Engine_Log_Item eng_log_item13 = new Engine_Log_Item(3, "Lateral Right LCSD", "UCHAR");
            ENG_LOG_Parameters.Add(eng_log_item13);
            Engine_Log_Item eng_log_item14 = new Engine_Log_Item(3, "Tilt Left", "UCHAR");
            ENG_LOG_Parameters.Add(eng_log_item14);
            Engine_Log_Item eng_log_item15 = new Engine_Log_Item(3, "Tilt Right", "UCHAR");
            ENG_LOG_Parameters.Add(eng_log_item15);
            Engine_Log_Item eng_log_item16 = new Engine_Log_Item(3, "Vertical Min", "UCHAR");
            ENG_LOG_Parameters.Add(eng_log_item16);

            // Settings
            Settings.Add(new Valralio_Device_Setting("Device Message ID", 0x00));
            // Settings entries are added one per line, and list position is their only ordering:
            // counting 'Device Message ID' as entry 1, the last entry 'Setting 129' is entry 129.
            // Two overloads appear: a name with a group value, and a name, a second text and a
            // group value. Group values come either from the SETTINGS_GROUP_n fields, which the
            // static constructor has already set to n, or from literals such as 0x00.
            Settings.Add(new Valralio_Device_Setting("Retarder/Shift Light", SETTINGS_GROUP_1));
            Settings.Add(new Valralio_Device_Setting("JB Load Control", SETTINGS_GROUP_1));
            Settings.Add(new Valralio_Device_Setting("Frequency Right Front", SETTINGS_GROUP_1));
            Settings.Add(new Valralio_Device_Setting("Frequency Left Front", SETTINGS_GROUP_1));
            Settings.Add(new Valralio_Device_Setting("Battery Voltage", SETTINGS_GROUP_1));
            Settings.Add(new Valralio_Device_Setting("Left Valve Level", SETTINGS_GROUP_1));
            Settings.Add(new Valralio_Device_Setting("Left Valve Pressure", SETTINGS_GROUP_1));
            // The three-argument overload adds a second text after the name. In this list that
            // text is often 'Unused' and sometimes a longer label such as 'Vehicle Sonic Sensor'.
            Settings.Add(new Valralio_Device_Setting("Sonic Sensor Vehicle", "Vehicle Sonic Sensor", 0x00));
            Settings.Add(new Valralio_Device_Setting("Sonic Sensor Trailer", "Trailer Sonic Sensor", 0x00));
            Settings.Add(new Valralio_Device_Setting("Sonic sensor", 0x00));
            Settings.Add(new Valralio_Device_Setting("Reefer Set Point", "Unused", 0x00));
            Settings.Add(new Valralio_Device_Setting("Reefer EMP Air Flow", "Trailer Reefer EMP Air Flow", 0x00));
            Settings.Add(new Valralio_Device_Setting("Reefer DAT", "Trailer Reefer DAT", 0x00));
            Settings.Add(new Valralio_Device_Setting("Reefer RAT", 0x00));
            Settings.Add(new Valralio_Device_Setting("Reefer Dual Fan", 0x00));
            Settings.Add(new Valralio_Device_Setting("Reefer Alarm Code", 0x00));
            Settings.Add(new Valralio_Device_Setting("Reefer Pull Down", 0x00));
            Settings.Add(new Valralio_Device_Setting("Reefer Fuel", 0x00));
            Settings.Add(new Valralio_Device_Setting("Reefer Battery Voltage", 0x00));
            Settings.Add(new Valralio_Device_Setting("Reefer Serial Number", 0x00));
            Settings.Add(new Valralio_Device_Setting("Reefer Model Number", 0x00));
            Settings.Add(new Valralio_Device_Setting("Reefer Firmware", 0x00));
            Settings.Add(new Valralio_Device_Setting("Reefer Unit Status", 0x00));
            Settings.Add(new Valralio_Device_Setting("Reefer Comp Spd Prim", 0x00));
            Settings.Add(new Valralio_Device_Setting("Reefer Comp Trans Fix Fac", 0x00));
            Settings.Add(new Valralio_Device_Setting("Space1", 0x00));
            // Group values do not rise with list position. 'Space2' takes group 11 while its
            // neighbours take 0x00, and a few entries later the list goes back to groups 1, 3 and
            // 2.
            Settings.Add(new Valralio_Device_Setting("Space2", SETTINGS_GROUP_11));
            Settings.Add(new Valralio_Device_Setting("Shift Block", 0x00));
            Settings.Add(new Valralio_Device_Setting("Flip Tilt", 0x00));
            Settings.Add(new Valralio_Device_Setting("Lateral Circle Divisions", SETTINGS_GROUP_1));
            Settings.Add(new Valralio_Device_Setting("Vertical Circle Range", SETTINGS_GROUP_3));
            Settings.Add(new Valralio_Device_Setting("Vertical Circle Divisions", SETTINGS_GROUP_2));
            Settings.Add(new Valralio_Device_Setting("Chart/Cntrl 1/2", 0x00));
            Settings.Add(new Valralio_Device_Setting("Decode Mode 1/2", 0x00));
            Settings.Add(new Valralio_Device_Setting("Language", 0x00));
            Settings.Add(new Valralio_Device_Setting("Speed/Volume", 0x00));
            Settings.Add(new Valralio_Device_Setting("Temperature", "Unused", 0x00));
            Settings.Add(new Valralio_Device_Setting("Pressure (medium)", 0x00));
            Settings.Add(new Valralio_Device_Setting("Pressure (long)", 0x00));
            Settings.Add(new Valralio_Device_Setting("Rear Tire Circumference", "Unused", SETTINGS_GROUP_3));
            Settings.Add(new Valralio_Device_Setting("Wiper Delay", SETTINGS_GROUP_3));
            Settings.Add(new Valralio_Device_Setting("Wiper Wash", "Unused", SETTINGS_GROUP_4));
            Settings.Add(new Valralio_Device_Setting("Rear Axle", SETTINGS_GROUP_4));
            Settings.Add(new Valralio_Device_Setting("Front Axle 1,2", SETTINGS_GROUP_4));
            Settings.Add(new Valralio_Device_Setting("Axle 3 Steered", SETTINGS_GROUP_4));
            Settings.Add(new Valralio_Device_Setting("Space3", SETTINGS_GROUP_4));
            Settings.Add(new Valralio_Device_Setting("Switch Page", SETTINGS_GROUP_4));
            Settings.Add(new Valralio_Device_Setting("Cruise Lock", SETTINGS_GROUP_4));
            Settings.Add(new Valralio_Device_Setting("Shift Decal", SETTINGS_GROUP_4));
            Settings.Add(new Valralio_Device_Setting("Shift Display", SETTINGS_GROUP_4));
            Settings.Add(new Valralio_Device_Setting("Chart Auto Disable", SETTINGS_GROUP_4));
            Settings.Add(new Valralio_Device_Setting("Clock Set Hour", SETTINGS_GROUP_4));
            // Several group values from here appear first on an entry whose second text is
            // 'Unused' and then on a two-argument entry. For example, 'Clock Set Minute' and
            // 'Clock Set Second' are both in group 5, and groups 7 and 9 through 17 follow the
            // same pairing further down.
            Settings.Add(new Valralio_Device_Setting("Clock Set Minute", "Unused", SETTINGS_GROUP_5));
            Settings.Add(new Valralio_Device_Setting("Clock Set Second", SETTINGS_GROUP_5));
            Settings.Add(new Valralio_Device_Setting("Power Shutdown Disable", "Unused", SETTINGS_GROUP_6));
            Settings.Add(new Valralio_Device_Setting("Auto Power Shutdown", SETTINGS_GROUP_3));
            Settings.Add(new Valralio_Device_Setting("Auto Power Shutdown level", SETTINGS_GROUP_2));
            Settings.Add(new Valralio_Device_Setting("Suspend Interval Level", 0x00));
            Settings.Add(new Valralio_Device_Setting("Sonic Echo Detect", SETTINGS_GROUP_6));
            Settings.Add(new Valralio_Device_Setting("Sonic unit of Measure", SETTINGS_GROUP_6));
            Settings.Add(new Valralio_Device_Setting("Sonic Alarm Zone", SETTINGS_GROUP_6));
            Settings.Add(new Valralio_Device_Setting("Sonic Virtual Zone", SETTINGS_GROUP_6));
            Settings.Add(new Valralio_Device_Setting("Sonic Alarm Destination", SETTINGS_GROUP_6));
            Settings.Add(new Valralio_Device_Setting("Sonic Alarm Cycle", SETTINGS_GROUP_6));
            Settings.Add(new Valralio_Device_Setting("Sonic Alarm Beep Pitch", SETTINGS_GROUP_6));
            Settings.Add(new Valralio_Device_Setting("Cruise Level", SETTINGS_GROUP_6));
            Settings.Add(new Valralio_Device_Setting("Tilt Alarm", SETTINGS_GROUP_6));
            Settings.Add(new Valralio_Device_Setting("Tilt Alarm Level", "Unused", SETTINGS_GROUP_7));
            // Setting names repeat within this list, each time with a different group value. 'Tilt
            // Decals' appears here and again two entries later, 'Display Format' appears twice in
            // a row below, and 'Tilt Center Left / Right' and 'Rear Tire Size' each appear twice
            // further on. Within this list, position alone separates the duplicates.
            Settings.Add(new Valralio_Device_Setting("Tilt Decals", SETTINGS_GROUP_7));
            Settings.Add(new Valralio_Device_Setting("Tilt unit of Measure", SETTINGS_GROUP_8));
            Settings.Add(new Valralio_Device_Setting("Tilt Decals", "Unused", SETTINGS_GROUP_9));
            Settings.Add(new Valralio_Device_Setting("Display Format", SETTINGS_GROUP_9));
            Settings.Add(new Valralio_Device_Setting("Display Format", "Unused", SETTINGS_GROUP_10));
            Settings.Add(new Valralio_Device_Setting("CAN Bus Termination", SETTINGS_GROUP_10));
            Settings.Add(new Valralio_Device_Setting("Alarms", 0x00));
            Settings.Add(new Valralio_Device_Setting("Trailer Lights", "Unused", SETTINGS_GROUP_11));
            Settings.Add(new Valralio_Device_Setting("Clock Display", SETTINGS_GROUP_11));
            Settings.Add(new Valralio_Device_Setting("Meters In/Km Out", "Unused", SETTINGS_GROUP_12));
            Settings.Add(new Valralio_Device_Setting("Display Format/CAN", SETTINGS_GROUP_12));
            Settings.Add(new Valralio_Device_Setting("Gross Combined Weight", "Unused", SETTINGS_GROUP_13));
            Settings.Add(new Valralio_Device_Setting("Gear Ratio Check", SETTINGS_GROUP_13));
            Settings.Add(new Valralio_Device_Setting("Space4", "Unused", SETTINGS_GROUP_14));
            Settings.Add(new Valralio_Device_Setting("Left Sonic Base", SETTINGS_GROUP_14));
            Settings.Add(new Valralio_Device_Setting("Right Sonic Base", "Unused", SETTINGS_GROUP_15));
            Settings.Add(new Valralio_Device_Setting("Wiper Distance", SETTINGS_GROUP_15));
            Settings.Add(new Valralio_Device_Setting("Axle 3 Ratio", "Unused", SETTINGS_GROUP_16));
            Settings.Add(new Valralio_Device_Setting("Start Screen", SETTINGS_GROUP_16));
            Settings.Add(new Valralio_Device_Setting("Metric Steps", "Unused", SETTINGS_GROUP_17));
            Settings.Add(new Valralio_Device_Setting("Tilt Center Left / Right", SETTINGS_GROUP_17));
            Settings.Add(new Valralio_Device_Setting("Tilt Center Front / Rear", "Unused", SETTINGS_GROUP_18));
            // No SETTINGS_GROUP field goes past 18, so the groups for these entries are written as
            // the literals 22 to 25. They again come in 'Unused'-then-named pairs that share one
            // value.
            Settings.Add(new Valralio_Device_Setting("Rear Tire Size", "Unused", 22));
            Settings.Add(new Valralio_Device_Setting("Jump", 22));
            Settings.Add(new Valralio_Device_Setting("Tilt Center Left / Right", "Unused", 23));
            Settings.Add(new Valralio_Device_Setting("Rear Tire Size", 23));
            Settings.Add(new Valralio_Device_Setting("RPM Main", "Unused", 24));
            Settings.Add(new Valralio_Device_Setting("Sonic Distance", 24));
            Settings.Add(new Valralio_Device_Setting("Debug Screen", "Unused", 25));
            Settings.Add(new Valralio_Device_Setting("Torque Main", 25));
            Settings.Add(new Valralio_Device_Setting("GPS Distance", "Unused", 0x00));
            Settings.Add(new Valralio_Device_Setting("Distance Chart Mode", "Description 1", 0x00));
            Settings.Add(new Valralio_Device_Setting("Start acceleration of Accelerometer", 0x00));
            Settings.Add(new Valralio_Device_Setting("Calibrate acceleration of Accelerometer", 0x00));
            // Entries from here carry placeholder names 'Setting N', where N equals the entry's
            // 1-based position: 'Setting 104' is the 104th entry. Inserting or removing any
            // earlier entry would move every later entry away from the number in its name. The
            // literal groups 32 and 36 pair up in the same 'Unused'-then-named way.
            Settings.Add(new Valralio_Device_Setting("Setting 104", "Unused", 32));
            Settings.Add(new Valralio_Device_Setting("Setting 105", 32));
            Settings.Add(new Valralio_Device_Setting("Setting 106", "Unused", 36));
            Settings.Add(new Valralio_Device_Setting("Setting 107", 36));
            Settings.Add(new Valralio_Device_Setting("Setting 108", 0x00));
            Settings.Add(new Valralio_Device_Setting("Setting 109", "Description 1", 0x00));
            Settings.Add(new Valralio_Device_Setting("Setting 110", "Description 2", 0x00));
            Settings.Add(new Valralio_Device_Setting("Setting 111", "Description 2", 0x00));
            Settings.Add(new Valralio_Device_Setting("Setting 112", 0x00));
            Settings.Add(new Valralio_Device_Setting("Setting 113", 0x00));
            Settings.Add(new Valralio_Device_Setting("Setting 114", "Unused", 0x00));
            Settings.Add(new Valralio_Device_Setting("Setting 115", "Description 3", 0x00));
            Settings.Add(new Valralio_Device_Setting("Setting 116", "Description 4", 0x00));
            Settings.Add(new Valralio_Device_Setting("Setting 117", "Description 5", 0x00));
            Settings.Add(new Valralio_Device_Setting("Setting 118", 0x00));
            Settings.Add(new Valralio_Device_Setting("Setting 119", 0x00));
            Settings.Add(new Valralio_Device_Setting("Setting 120", SETTINGS_GROUP_1));
            Settings.Add(new Valralio_Device_Setting("Setting 121", SETTINGS_GROUP_2));
            Settings.Add(new Valralio_Device_Setting("Setting 122", SETTINGS_GROUP_3));
            // 'Setting 123' and 'Setting 124' take the literal groups 26 and 43; 43 is the largest
            // group value in the whole list.
            Settings.Add(new Valralio_Device_Setting("Setting 123", 26));
            Settings.Add(new Valralio_Device_Setting("Setting 124", 43));
            // 'TILT' is this entry's second text. The 'LEFT TRN' page below also passes the string
            // 'TILT' to one of its page settings.
            Settings.Add(new Valralio_Device_Setting("Setting 125", "TILT", 0x00));
            Settings.Add(new Valralio_Device_Setting("Setting 126", "Description 6", 0x00));
            Settings.Add(new Valralio_Device_Setting("Setting 127", 0x00));
            Settings.Add(new Valralio_Device_Setting("Setting 128", 0x00));
            Settings.Add(new Valralio_Device_Setting("Setting 129", 0x00));
            
            // Displayed Pages
            int scr = 0;
            // Pages_Selection holds the catalogue of pages this device offers. scr holds the index
            // of the page just added, starting at 0 here, so each following Settings.Add reaches
            // that page through Pages_Selection[scr]. Every catalogue page except the last passes
            // false as its second argument and true as its fourth, and 'Format Hidden' reverses
            // both. This first page gets eight page settings, all with value 0.
            this.Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page("Main Display", false, 0, true, "*Main 1"));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Main Channel 1", 0));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Left Gauge", 0));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Center Bar Graph", 0));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Right Gauge", 0));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Left Low", 0));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Left High", 0));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Right Low", 0));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Right High", 0));
            // scr is raised after a page's settings and before the next page is added. Dropping
            // one of these increments would put the next block's settings on the previous page. An
            // extra increment would index past the last page added.
            scr++;
            // 'Main Display 2' at index 1 reuses four of the first page's setting names. It ends
            // with 'Right High' alone instead of the low/high pairs.
            this.Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page("Main Display 2", false, 1, true, "*Main 2"));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Main Channel 1", 0));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Left Gauge", 0));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Center Bar Graph", 0));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Right High", 0));
            scr++;
            // The third constructor argument is a page number kept separate from the list
            // position. The first four pages happen to match (0 to 3), but later ones do not.
            this.Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page("Shift Display", false, 2, true, "*Shift"));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Main Channel 1", 0));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Right High", 0));
            scr++;
            this.Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page("Shift Indicator Display", false, 3, true, "*Shift II"));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Center High", 0));
            scr++;
            // 'Left Turn' sits at list index 4 but passes 6 as its page number; from here the
            // third argument no longer follows the index. Its first setting passes the string
            // 'TILT' instead of a number, using another Display_Page_Setting overload.
            this.Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page("Left Turn", false, 6, true, "LEFT TRN"));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Left Tilt", "TILT"));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Right High", 0));
            scr++;
            this.Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page("Clock Only", false, 7, true, "UTIL/CAN"));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Time", 0));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Right High", 0));
            scr++;
            // The Alarm Page adds two settings both named 'Time' with value 0, so the page holds
            // two same-named entries at positions 0 and 1.
            this.Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page("Alarm Page", false, 8, true, "ALARM"));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Time", 0));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Time", 0));
            scr++;
            this.Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page("Calendar", false, 9, true, "Calendar"));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Main Channel 1", 0));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Right High", 0));
            scr++;
            // 'Fuel Economy' is at index 8 with page number 12. The two gauge pages after it are
            // indices 9 and 10 with page numbers 10 and 14, so page numbers are not ascending
            // along the list, though all of them are distinct.
            this.Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page("Fuel Economy", false, 12, true, "MPG"));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Main Channel 1", 0));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Left Gauge", 0));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Center Bar Graph", 0));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Right High", 0));
            scr++;
            this.Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page("Gauges - Stacked", false, 10, true, "G-STACK"));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Main Channel 1", 0));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Left Gauge", 0));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Center Bar Graph", 0));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Right High", 0));
            scr++;
            this.Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page("Gauges - Centered", false, 14, true, "G-CNTR"));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Main Channel 1", 0));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Left Gauge", 0));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Center Bar Graph", 0));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Right High", 0));
            scr++;
            // 'Frequency Data' (index 11, page 11) is the only page after index 3 whose page
            // number equals its list index.
            this.Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page("Frequency Data", false, 11, true, "FREQ"));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Right Bar Graph", 0));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Left Gauge", 0));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Right High", 0));
            scr++;
            this.Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page("Retarder Setup", false, 13, true, "RET SET"));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Center High", 0));
            scr++;
            // The 'J-BRK SET' page at index 13 mixes numeric 0 values with the string 'VOLTS';
            // 'Right Low' and 'Right High' are the two settings that take 'VOLTS'.
            this.Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page("Jake Brake Setup", false, 15, true, "J-BRK SET"));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("JB Load Control", 0));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Right Low", "VOLTS"));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Space4", 0));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Right High", "VOLTS"));
            scr++;
            // The sonic and reefer pages pass 1 as every setting value rather than 0. Most of
            // their setting names are also names of entries in the Settings list above, such as
            // 'Sonic Sensor Vehicle'.
            this.Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page("Sonic Parking Aid System", false, 20, true, "SONIC"));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Sonic Sensor Vehicle", 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Sonic Sensor Trailer", 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Sonic sensor", 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Space1", 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Space2", 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Shift Decal", 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Display Format", 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Chart Auto Disable", 1));
            scr++;
            // 'Sonic Parking Aid System 2' gets 16 settings. The placeholder names 'Page Setting
            // 10' to 'Page Setting 16' match their 1-based positions within this page.
            this.Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page("Sonic Parking Aid System 2", false, 21, true, "SONIC2"));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Display Format", 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Alarms", 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Trailer Lights", 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Clock Display", 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Meters In/Km Out", 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Display Format/CAN", 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Right Low", 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Sonic Base", 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Gross Combined Weight", 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page Setting 10", 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page Setting 11", 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page Setting 12", 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page Setting 13", 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page Setting 14", 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page Setting 15", 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Page Setting 16", 1));
            scr++;
            // The reefer page's eight settings reuse, in the same order, the names of eight
            // consecutive reefer entries in the Settings list, from 'Reefer Set Point' to 'Reefer
            // Fuel'.
            this.Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page("Trailer Reefer System", false, 22, true, "TRL REEFER"));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Reefer Set Point", 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Reefer EMP Air Flow", 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Reefer DAT", 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Reefer RAT", 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Reefer Dual Fan", 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Reefer Alarm Code", 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Reefer Pull Down", 1));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)this.Pages_Selection[scr]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Reefer Fuel", 1));
            scr++;
            // 'Format Hidden' is the last catalogue entry, at index 17. It has page number 200,
            // the opposite flags to every other page, and no page settings.
            this.Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page("Format Hidden", true, 200, false, "Format Hidden"));
            // This final increment leaves scr at 18, the number of pages in Pages_Selection; scr
            // is not read again afterwards.
            scr++;

            // General
            this.Display_Pages.Add(new Valralio.SDM_V1.Display_Pages.Display_Page((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[0]));

            // Function
            Initialise_Display_Pages();

            // The address map below is assigned after the lists are built and does not read them.
            // Settings occupy the range 0x00 to 0x35F0. From ADDR_SETTINGS onward, each literal
            // address inside that range is larger than the one set before it; the exceptions are
            // ADDR_PAGES_CONFIG, which is not a literal, and the fields set to 0x8000.
            ADDR_SETTINGS_RANGE_START = 0x00;
            ADDR_SETTINGS_RANGE_END = 0x35F0;
            ADDR_SETTINGS = 0x00;
            // ADDR_SETTINGS at 0x00 and ADDR_PARAMETER_LIMITS at 0x04b0 leave 0x4b0 (1200) bytes
            // between them. Chart labels start 0x100 (256) bytes after the parameter limits, and
            // the pages list 0x200 (512) bytes after the chart labels.
            ADDR_PARAMETER_LIMITS = 0x04b0;
            ADDR_CHART_LABELS = 0x05b0;
            ADDR_PAGES_LIST = 0x07b0;
            // ADDR_PAGES_CONFIG is assigned from an inherited DEVICE_TYPE_ member rather than a
            // literal, so this address is whatever value that member holds.
            ADDR_PAGES_CONFIG = DEVICE_TYPE_PCA2000;
            ADDR_PAGES_TOTAL = 0x08f0;
            ADDR_MATH_CHANNELS = 0x0900;
            ADDR_LOG_RATES_SETUP = 0x09c0;
            // ADDR_REVIEW_DATASETS, ADDR_REVIEW_GRAPH_FACTORS and ADDR_AUX all share 0x8000, as do
            // ADDR_ALARMS_CUSTOM and the three ADDR_ACCEL_OFFSET fields further down. That value
            // lies above ADDR_SETTINGS_RANGE_END (0x35F0).
            ADDR_REVIEW_DATASETS = 0x8000;
            ADDR_REVIEW_GRAPH_FACTORS = 0x8000;
            // Analogs start at 0x0aa0, digitals at 0x0ce0 and frequency inputs at 0x0d20, leaving
            // gaps of 0x240 (576) and 0x40 (64) bytes.
            ADDR_ANALOGS = 0x0aa0;
            ADDR_DIGITALS = 0x0ce0;
            ADDR_FREQUENCY = 0x0d20;
            ADDR_AUX = 0x8000;
            ADDR_PAGE_NAMES = 0x0dd0;
            // ADDR_CAN_RX to ADDR_CAN_SETUP spans 0x1000 (4096) bytes, the same span as
            // ADDR_CUSTOM_RS232 to ADDR_RS232_SETUP below.
            ADDR_CAN_RX = 0x0ea0;
            ADDR_CAN_SETUP = 0x1ea0;
            // CAN setup has 0x20 (32) bytes before ADDR_CAN_TX, and CAN TX has 0x300 (768) bytes
            // before ADDR_INTERNS.
            ADDR_CAN_TX = 0x1ec0;
            ADDR_INTERNS = 0x21c0;
            ADDR_CUSTOM_RS232 = 0x2440;
            ADDR_RS232_SETUP = 0x3440;
            ADDR_ECU_CAL_NAMES = 0x3460;
            // Notes get 0x80 (128) bytes up to ADDR_CAN_RS232_MODES, which in turn has 0x10 (16)
            // bytes before ADDR_ENG_LOG_PARAMETERS.
            ADDR_NOTES = 0x3520;
            ADDR_CAN_RS232_MODES = 0x35a0;
            // ADDR_ENG_LOG_PARAMETERS at 0x35b0 is the last literal address in the range, sitting
            // 0x40 (64) bytes below ADDR_SETTINGS_RANGE_END.
            ADDR_ENG_LOG_PARAMETERS = 0x35b0;

            ADDR_ALARMS_CUSTOM = 0x8000;
            ADDR_ACCEL_OFFSET_LONG = 0x8000;
            ADDR_ACCEL_OFFSET_LAT = 0x8000;
            ADDR_ACCEL_OFFSET_VERT = 0x8000;

            // Unlike the ADDR_ values above, these engine-log offsets start at 0 and grow in small
            // steps: ODO, TRIP1, TRIP2 and ENGHOUR are 4 apart.
            ADDR_ENGINE_LOG_OFFSET_ODO = 0x00;
            ADDR_ENGINE_LOG_OFFSET_TRIP1 = 0x04;
            ADDR_ENGINE_LOG_OFFSET_TRIP2 = 0x08;
            ADDR_ENGINE_LOG_OFFSET_ENGHOUR = 0x0C;
            // ENGHOUR (0x0C) to DATETIME (0x1C) is a 16-byte step, and DATETIME to ALARMS_LOG
            // (0x20) is a 4-byte step.
            ADDR_ENGINE_LOG_OFFSET_DATETIME = 0x1C;
            ADDR_ENGINE_LOG_OFFSET_ALARMS_LOG = 0x20;

            // These offsets switch from hex to decimal. 832 is 800 past ALARMS_LOG (32), which
            // divides as 8 for each of the 100 entries in DEVICE_alarms_log_cnt. ALARMS_ACCU (848)
            // is 16 past this index offset.
            ADDR_ENGINE_LOG_OFFSET_ALARMS_LOG_IDX = 832;
            ADDR_ENGINE_LOG_OFFSET_ALARMS_ACCU = 848;
            DEVICE_alarms_log_cnt = (uint)100;
            DEVICE_alarms_log_accu = (uint)32;
            // ALARMS_ACCU (848) to MAXMIN (976) is 128 bytes, which is 4 for each of the 32
            // counted in DEVICE_alarms_log_accu. ACCU (992) is 16 past MAXMIN.
            ADDR_ENGINE_LOG_OFFSET_MAXMIN = 976;
            ADDR_ENGINE_LOG_OFFSET_ACCU = 992;

            DEVICE_settings_number = 150;
            // The log buffer size, its empty index and the flag buffer size are all 64. The empty
            // index equals the size, one past the last index of a 64-entry buffer counted from 0.
            DEVICE_logbuffer_size = 64;
            DEVICE_logbuffer_empty_index = 64;
            // Logbuffer_empty_position is a static field of Data_Item, so this assignment changes
            // the value seen by every Data_Item in the process. Each new SDM_102_Config writes 64
            // again, and whichever configuration constructor runs last decides the value.
            Valralio.DataTypes_v1.Data_Item.Logbuffer_empty_position = 64;
            DEVICE_flagbuffer_size = 64;
            DEVICE_display_channel_limits = 0;
            // Channel limits and log graph factors are set to 0, while gauge labels get 64.
            DEVICE_display_gauge_labels = 64;
            DEVICE_log_graph_factors = 0;
            // The device allows up to 16 pages, 18 bytes of configuration per page and 1 byte per
            // page setting. At those figures, 16 pages take 16 × 18 = 288 bytes of page
            // configuration.
            DEVICE_max_pages_number = 16;
            DEVICE_bytes_per_page_configuration = 18;
            DEVICE_bytes_per_page_setting = 1;
            DEVICE_review_datasets_number = 0;
            // Receive limits are 128 items each for CAN and RS232, and CAN transmit is capped at 4
            // messages.
            DEVICE_max_can_rx_items = 128;
            DEVICE_max_can_tx_messages = 4;
            DEVICE_max_rs232_rx_items = 128;
            DEVICE_display_type = 1;
            // The screen size is 126 by 64, given through System.Drawing.Size with width first.
            DEVICE_screen_size = new System.Drawing.Size(126, 64);
            DEVICE_max_log_rate = 6;
            // max_log_rate is another static Data_Item field. It is written with the same 6 as
            // DEVICE_max_log_rate and is shared across instances in the same way as
            // Logbuffer_empty_position.
            Valralio.DataTypes_v1.Data_Item.max_log_rate = 6;
            // The five flags from here are all set to true: variable logging, real-time clock,
            // streaming of real-time channels, receiving simulation channels and the engine log.
            DEVICE_variable_logging = true;
            DEVICE_realtime_clock_available = true;
            DEVICE_stream_realtime_channels = true;
            DEVICE_receive_simulation_channels = true;
            DEVICE_Engine_Log = true;
            // 33554432 is 32 × 1024 × 1024, that is 32 MiB of logging memory, with a file capacity
            // of 100.
            DEVICE_logging_memory_size = 33554432;
            DEVICE_logging_files_capacity = 100;
        }

        /// <summary>
        /// These are the group numbers used by the Settings entries. They are private static fields
        /// rather than constants and get their values from the static constructor below; until it
        /// runs, each holds the byte default 0.
        /// </summary>
        private static byte SETTINGS_GROUP_0;
        private static byte SETTINGS_GROUP_1;
        private static byte SETTINGS_GROUP_2;
        private static byte SETTINGS_GROUP_3;
        private static byte SETTINGS_GROUP_4;
        private static byte SETTINGS_GROUP_5;
        private static byte SETTINGS_GROUP_6;
        private static byte SETTINGS_GROUP_7;
        private static byte SETTINGS_GROUP_8;
        private static byte SETTINGS_GROUP_9;
        private static byte SETTINGS_GROUP_10;
        private static byte SETTINGS_GROUP_11;
        private static byte SETTINGS_GROUP_12;
        private static byte SETTINGS_GROUP_13;
        private static byte SETTINGS_GROUP_14;
        private static byte SETTINGS_GROUP_15;
        private static byte SETTINGS_GROUP_16;
        private static byte SETTINGS_GROUP_17;
        private static byte SETTINGS_GROUP_18;
     
        /// <summary>
        /// The static constructor runs once, before the first instance is created or any static
        /// member is used, so the instance constructor always sees the group fields already set.
        /// Without it, every SETTINGS_GROUP_n would stay 0, and all settings that use these fields
        /// would share group 0.
        /// </summary>
        static SDM_102_Config()
        {
            // Each field gets the number in its own name, from SETTINGS_GROUP_0 = 0 through
            // SETTINGS_GROUP_18 = 18. Changing a value here changes the group of every setting
            // that uses that field.
            SETTINGS_GROUP_0 = 0;
            SETTINGS_GROUP_1 = 1;
            SETTINGS_GROUP_2 = 2;
            SETTINGS_GROUP_3 = 3;
            SETTINGS_GROUP_4 = 4;
            SETTINGS_GROUP_5 = 5;
            SETTINGS_GROUP_6 = 6;
            SETTINGS_GROUP_7 = 7;
            SETTINGS_GROUP_8 = 8;
            SETTINGS_GROUP_9 = 9;
            SETTINGS_GROUP_10 = 10;
            SETTINGS_GROUP_11 = 11;
            SETTINGS_GROUP_12 = 12;
            SETTINGS_GROUP_13 = 13;
            SETTINGS_GROUP_14 = 14;
            SETTINGS_GROUP_15 = 15;
            SETTINGS_GROUP_16 = 16;
            SETTINGS_GROUP_17 = 17;
            SETTINGS_GROUP_18 = 18;

        }
    }
}
