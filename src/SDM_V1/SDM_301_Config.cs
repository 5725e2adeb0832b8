/*
 * Builds the full default configuration for the DEVICE_TYPE_SDM301 device as a subclass of
 * Valralio_Config, and all of the work happens in the instance constructor, which fills the
 * inherited collections in a fixed order. It first registers one CAN bus and one RS232 bus with
 * their receive templates, then the analog, digital, frequency and auxiliary I/O, the internal
 * channels, the flags, the math channels and a long Settings list. The last argument of each
 * Settings entry is one of the byte channel codes that the static constructor assigns, or a bare
 * number. Display pages are then built into Pages_Selection, using a running index to add settings
 * to the page just created, and the first page is copied into Display_Pages before
 * Initialise_Display_Pages runs. Last come the memory base addresses and the DEVICE_* capacity
 * values for this device.
 */
using System;
using System.Drawing;
using Valralio.DataTypes_v1;
using Valralio.Domain;
using Valralio.SDM_V1.Display_Pages;

namespace Valralio.SDM_V1
{
    /// <summary>
    /// Has no members of its own apart from the static channel-code table and the two constructors,
    /// so everything is inherited from Valralio_Config and filled in when the class is constructed.
    /// A second instance repeats every Add call on its own inherited lists.
    /// </summary>
    public class SDM_301_Config : Valralio_Config
    {
        /// <summary>
        /// Holds the byte codes that the Settings entries below pass as their last argument. These
        /// fields have no access modifier, so they are private, and the static constructor assigns
        /// them once. CH_NONE, CH_CUSTOM_PID, CH_CUSTOM_ANALOG and CH_TURBO_SPEED are spread across
        /// four declaration lines, and each of the 19 names receives a distinct value.
        /// </summary>
        static byte CH_NONE, CH_RPM, CH_SPEED, CH_GPS_SPEED, CH_SPEED1, CH_ROADSPEED1, CH_ROTATION;
        static byte CH_WHEEL_FL, CH_WHEEL_FR, CH_WHEEL_RL, CH_WHEEL_RR;
        static byte CH_ENGINE_RUNTIME, CH_DISTANCE1, CH_CUSTOM_PID, CH_CUSTOM_ANALOG;
        static byte CH_TURBO_RATIO, CH_TURBO_SPEED, CH_ECU_CAL, CH_TEMPERATURE;

        /// <summary>
        /// Runs once, before the first instance is created or any static member is used. The
        /// instance constructor can therefore read these codes without checking them.
        /// </summary>
        static SDM_301_Config()
        {
            // The codes run in unbroken order from 0 through 18 (CH_TEMPERATURE). Several Settings
            // entries below pass bare numbers such as 22 to 25, 32 and 36, which have no name in
            // this table. Renumbering a code here silently changes every Settings entry that uses
            // it.
            CH_NONE = 0;
            CH_RPM = 1;
            CH_SPEED = 2;
            CH_GPS_SPEED = 3;
            CH_SPEED1 = 4;
            CH_ROADSPEED1 = 5;
            CH_ROTATION = 6;
            CH_WHEEL_FL = 7;
            CH_WHEEL_FR = 8;
            CH_WHEEL_RL = 9;
            CH_WHEEL_RR = 10;
            CH_ENGINE_RUNTIME = 11;
            CH_DISTANCE1 = 12;
            CH_CUSTOM_PID = 13;
            CH_CUSTOM_ANALOG = 14;
            CH_TURBO_RATIO = 15;
            CH_TURBO_SPEED = 16;
            CH_ECU_CAL = 17;
            CH_TEMPERATURE = 18;
        }

        /// <summary>
        /// Fills the configuration step by step. Later steps depend on earlier ones: the CAN and
        /// RS232 template blocks cast index 0 of their bus list, and the page blocks index into
        /// Pages_Selection with pages_count. The step order therefore cannot be changed freely.
        /// </summary>
        public SDM_301_Config()
        {
            // Sets the device type constant that identifies this configuration. The next line
            // takes the display name from the localized language table by index.
            device_type = DEVICE_TYPE_SDM301;
            device_type_str = Language.languageItems[55657];
            // Calls a helper shared with the base class before any device-specific lists are
            // filled. Anything that helper adds comes before the entries added below.
            Add_SDM300500_Functions();
            // Adds two empty 64-character note buffers. A new char array holds only '\0'
            // characters, so both notes start blank.
            Notes.Add(new Char[64]);
            Notes.Add(new Char[64]);
            // Enables the custom color options with the flag set to true. ADDR_CUSTOM_COLORS is
            // given its base address further down.
            Add_CustomColors_Options(true);

            // Builds the single CAN bus. The hardware block sets port 1 and turns on the 11/29-bit
            // transmit mode, message filtering and decoding modes, while software-controlled
            // termination stays off and OBD support is turned on.
            var TEMP_protocol = new CAN_Protocol();
            TEMP_protocol.hardware.CAN_Port = 1;
            TEMP_protocol.hardware.OPTION_11_or_29_bit_tx_mode = true;
            TEMP_protocol.hardware.OPTION_MSG_Filter = true;
            TEMP_protocol.hardware.OPTION_Decoding_Modes = true;
            TEMP_protocol.hardware.OPTION_software_controlled_termination = false;
            TEMP_protocol.supports_obd = true;
            // Adds the bus that the following template lines reach through CAN_Buses[0]. Those
            // casts assume this bus is the first entry in CAN_Buses. The templates pair a language
            // text with a code: 0x0000 and 0x00ff come first, then codes 0x0001 to 0x001a in
            // rising order, with 0x0006 and 0x0013 left out.
            CAN_Buses.Add(TEMP_protocol);

            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template(Language.languageItems[55648], 0x0000));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template(Language.languageItems[55641], 0x00ff));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template(Language.languageItems[55632], 0x0001));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template(Language.languageItems[55629], 0x0002));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template(Language.languageItems[55742], 0x0003));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template(Language.languageItems[55725], 0x0004));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template(Language.languageItems[55719], 0x0005));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template(Language.languageItems[55709], 0x0007));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template(Language.languageItems[55691], 0x0008));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template(Language.languageItems[55682], 0x0009));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template(Language.languageItems[55805], 0x000a));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template(Language.languageItems[55784], 0x000b));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template(Language.languageItems[55783], 0x000c));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template(Language.languageItems[55762], 0x000d));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template(Language.languageItems[55754], 0x000e));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template(Language.languageItems[55749], 0x000f));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template(Language.languageItems[55348], 0x0010));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template(Language.languageItems[55335], 0x0011));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template(Language.languageItems[55310], 0x0012));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template(Language.languageItems[55414], 0x0014));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template(Language.languageItems[55407], 0x0015));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template(Language.languageItems[55386], 0x0016));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template(Language.languageItems[55389], 0x0017));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template(Language.languageItems[55369], 0x0018));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template(Language.languageItems[55365], 0x0019));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template(Language.languageItems[55472], 0x001a));

            // Builds the single RS232 bus on port 1. It follows the same pattern as the CAN bus:
            // add the bus, then reach it through RS232_Buses[0] to attach the receive templates.
            var TEMP_RS232_protocol = new RS232_Protocol();
            TEMP_RS232_protocol.hardware.RS232_Port = 1;
            // The RS232 templates that follow are not listed in code order. After 0x0000 and
            // 0x00ff they go 0x0002, 0x0001, 0x0007, 0x000a, 0x0006, 0x0004, 0x0005, 0x0008,
            // 0x0009, 0x000b and 0x0003. Their list position and their code therefore differ, and
            // a change should keep the pairing of each text with its code.
            RS232_Buses.Add(TEMP_RS232_protocol);

            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template(Language.languageItems[55648], 0x0000));
            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template(Language.languageItems[55641], 0x00ff));
            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template(Language.languageItems[55629], 0x0002));
            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template(Language.languageItems[55468], 0x0001));
            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template(Language.languageItems[55454], 0x0007));
            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template(Language.languageItems[55426], 0x000a));
            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template(Language.languageItems[55550], 0x0006));
            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template(Language.languageItems[55531], 0x0004));
            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template(Language.languageItems[55526], 0x0005));
            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template(Language.languageItems[55519], 0x0008));
            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template(Language.languageItems[55489], 0x0009));
            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template(Language.languageItems[55089], 0x000b));
            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template(Language.languageItems[55080], 0x0003));

            // Defines two analog inputs, input 1 on pin 11 and input 2 on pin 10, and both report
            // a pull-up as available. Pins 11 and 10 are reused below for the digital inputs, and
            // pin 11 is also reused for the frequency input.
            var TEMP_AN1 = new ANALOG_Input();
            TEMP_AN1.pin = 11;
            TEMP_AN1.input_number = 1;
            TEMP_AN1.pull_up_available = 1;
            var TEMP_AN2 = new ANALOG_Input();
            TEMP_AN2.pin = 10;
            TEMP_AN2.input_number = 2;
            TEMP_AN2.pull_up_available = 1;
            // Adds analog input 1 before input 2, so the list position matches input_number minus
            // one.
            AN_Inputs.Add(TEMP_AN1);
            AN_Inputs.Add(TEMP_AN2);

            // Defines the digital inputs on the same pins and numbers as the analog inputs (pin 11
            // as input 1, pin 10 as input 2). The same physical pin therefore appears in more than
            // one input list.
            var TEMP_DI1 = new DIGITAL_Input();
            TEMP_DI1.pin = 11;
            TEMP_DI1.input_number = 1;
            TEMP_DI1.pull_up_available = 1;
            var TEMP_DI2 = new DIGITAL_Input();
            TEMP_DI2.pin = 10;
            TEMP_DI2.input_number = 2;
            TEMP_DI2.pull_up_available = 1;
            DI_Inputs.Add(TEMP_DI1);
            DI_Inputs.Add(TEMP_DI2);

            // Defines one frequency input, numbered 1, on pin 11, the same pin as analog and
            // digital input 1. The pull-up option and the enabled state are both 0.
            var TEMP_FR1 = new FREQUENCY_Input();
            TEMP_FR1.pin = 11;
            TEMP_FR1.input_number = 1;
            TEMP_FR1.pull_up_option = 0;
            TEMP_FR1.pull_up_enabled = 0;
            // Turns on pulse division for this input. The next two arrays give its choices: the
            // byte values 0 and 1, and two localized labels listed in the same order. Both arrays
            // hold two entries.
            TEMP_FR1.pulse_division_option = true;
            TEMP_FR1.pulse_division_values = new byte[] { 0, 1 };
            TEMP_FR1.pulse_division_text_values = new string[] { Language.languageItems[55079], Language.languageItems[55077] };
            // Only one frequency input is added, so FREQ_Inputs holds a single entry for this
            // device.
            FREQ_Inputs.Add(TEMP_FR1);

            // Defines two auxiliary outputs, output 1 on pin 21 and output 2 on pin 22. Both are
            // set as not high-side.
            var TEMP_AUX1 = new AUX_Output();
            TEMP_AUX1.output_number = 1;
            TEMP_AUX1.pin = 21;
            TEMP_AUX1.is_high_side = false;
            var TEMP_AUX2 = new AUX_Output();
            TEMP_AUX2.output_number = 2;
            TEMP_AUX2.pin = 22;
            TEMP_AUX2.is_high_side = false;
            // Adds the outputs in numeric order, so output 1 sits at list position 0.
            AUX_Outputs.Add(TEMP_AUX1);
            AUX_Outputs.Add(TEMP_AUX2);

            // i supplies the first argument of most INTERN_Channel entries and advances by one
            // after each use. Lines that pass a fixed number leave i unchanged.
            int i = 0;
            // The first eight channels take the numbers 0 to 7, so i is 8 after the eighth one.
            // The last three constructor arguments differ from channel to channel and are passed
            // as they stand.
            INT_Channels.Add(new INTERN_Channel(i++, Language.languageItems[55067], Language.languageItems[55068], 0, 24, 0));
            INT_Channels.Add(new INTERN_Channel(i++, Language.languageItems[55046], Language.languageItems[55163], 0, 0, 0));
            INT_Channels.Add(new INTERN_Channel(i++, Language.languageItems[55147], Language.languageItems[55138], 0, 119, 2));
            INT_Channels.Add(new INTERN_Channel(i++, Language.languageItems[55134], Language.languageItems[55121], 0, 119, 2));
            INT_Channels.Add(new INTERN_Channel(i++, Language.languageItems[55117], Language.languageItems[55105], 0, 118, 2));
            INT_Channels.Add(new INTERN_Channel(i++, Language.languageItems[55230], Language.languageItems[55219], 0, 128, 0));
            INT_Channels.Add(new INTERN_Channel(i++, Language.languageItems[55212], Language.languageItems[55204], 0, 48, 0));
            INT_Channels.Add(new INTERN_Channel(i++, Language.languageItems[55184], Language.languageItems[55176], 0, 48, 0));
            // These two channels use the fixed numbers 33 and 34 instead of i, so i stays at 8
            // across both of them.
            INT_Channels.Add(new INTERN_Channel(33, Language.languageItems[55173], Language.languageItems[55293], 0, 46, 0));
            INT_Channels.Add(new INTERN_Channel(34, Language.languageItems[55277], Language.languageItems[55257], 0, 46, 0));
            // Continues from i = 8. This channel gets 8, and the ones after it get 9, 10, 11, 12
            // and 13. The channel numbers are therefore 0 to 13 plus 33 and 34, while the list
            // holds 16 entries in the order added.
            INT_Channels.Add(new INTERN_Channel(i++, Language.languageItems[55235], Language.languageItems[55239], 0, 0, 0));
            INT_Channels.Add(new INTERN_Channel(i++, Language.languageItems[54835], Language.languageItems[54837], 0, 29, 1));
            INT_Channels.Add(new INTERN_Channel(i++, Language.languageItems[54810], Language.languageItems[54803], 0, 19, 3));
            INT_Channels.Add(new INTERN_Channel(i++, Language.languageItems[54788], Language.languageItems[54911], 0, 29, 1));
            INT_Channels.Add(new INTERN_Channel(i++, Language.languageItems[54889], Language.languageItems[54880], 0, 0, 0));
            INT_Channels.Add(new INTERN_Channel(i++, Language.languageItems[54864], Language.languageItems[54859], 0, 29, 4));

            // Passes INT_Flags by ref, so the helper can add the built-in alarm and flag entries
            // to it directly, or even replace the list itself.
            Add_SDM_builtin_ALARMSFLAGS(ref INT_Flags);

            // Adds eight math channels built with the parameterless constructor, so every one
            // starts in its default state. ADDR_MATH_CHANNELS is given its base address below.
            MATH_Channels.Add(new MATH_Channel());
            MATH_Channels.Add(new MATH_Channel());
            MATH_Channels.Add(new MATH_Channel());
            MATH_Channels.Add(new MATH_Channel());
            MATH_Channels.Add(new MATH_Channel());
            MATH_Channels.Add(new MATH_Channel());
            MATH_Channels.Add(new MATH_Channel());
            MATH_Channels.Add(new MATH_Channel());

            // Creates 16 custom flags, each with a single bit as its mask.
            for (int i2 = 0; i2 < 16; i2++)
            {
                // Math.Pow returns a double, and every power of two up to 2^15 is exact, so the
                // cast gives 1, 2, 4 and so on up to 32768. Worked through: i2 = 0 gives mask
                // 0x0001, i2 = 10 gives 0x0400, and i2 = 15 gives 0x8000. All of these fit in a
                // ushort, because its largest value is 65535.
                CUSTOM_Flag TEMP_flag = new CUSTOM_Flag((ushort)Math.Pow(2, i2), DTYPEV1.INTERN);
                // Flags are added in bit order, so list position n holds the flag with mask 1 <<
                // n.
                FLAGS_Custom.Add(TEMP_flag);
            }

            // The Settings entries are added in this order from here to the end of the block, 121
            // entries in all. DEVICE_settings_number is set to 200 below. Each entry pairs a
            // localized name with a channel code, and the literal 00 used here has the same value
            // as CH_NONE.
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[54970], 00));
            // The next eight entries, down to the ninth entry of the list, all use CH_RPM.
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[54950], CH_RPM));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[54913], CH_RPM));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[55008], CH_RPM));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[54979], CH_RPM));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[54562], CH_RPM));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[54541], CH_RPM));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[54636], CH_RPM));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[54607], CH_RPM));
            // This is the three-argument form: a name, a second localized text and the channel
            // code. Many later entries use the same second text index 54312.
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[54702], Language.languageItems[54665], 00));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[54765], 00));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[54729], Language.languageItems[54312], 00));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[54307], Language.languageItems[54274], 00));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[54450], Language.languageItems[54429], 00));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[54492], 00));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[54079], 00));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[54046], 00));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[54137], 00));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[54104], 00));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[54203], 00));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[54170], 00));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[54149], 00));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[54244], 00));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[54215], 00));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[53795], 00));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[53762], 00));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[53869], 00));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[53836], 00));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[53935], 00));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[53902], 00));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[53993], Language.languageItems[53960], 00));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[53560], Language.languageItems[53531], 00));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[53618], 00));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[53595], 00));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[53690], 00));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[53669], 00));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[53633], Language.languageItems[54312], 00));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[53728], 00));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[53699], 00));
            // From here the entries move on to CH_GPS_SPEED, CH_SPEED1 and CH_ROADSPEED1. Each
            // group often starts with a three-argument entry and is followed by plain two-argument
            // entries with the same code.
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[53282], Language.languageItems[54312], CH_GPS_SPEED));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[53251], CH_GPS_SPEED));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[53346], Language.languageItems[54312], CH_SPEED1));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[53315], CH_SPEED1));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[53410], CH_SPEED1));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[53389], CH_SPEED1));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[53484], CH_SPEED1));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[53455], CH_SPEED1));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[53038], CH_SPEED1));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[53001], CH_SPEED1));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[53096], CH_SPEED1));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[53067], CH_SPEED1));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[53162], CH_SPEED1));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[53141], Language.languageItems[54312], CH_ROADSPEED1));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[53226], CH_ROADSPEED1));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[53205], Language.languageItems[54312], CH_ROTATION));
            // The codes stop running in order at this point. CH_GPS_SPEED and CH_SPEED come back
            // here after CH_ROTATION was first used on the line above, and then a 00 entry comes
            // before the CH_ROTATION run resumes.
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[52778], CH_GPS_SPEED));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[52757], CH_SPEED));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[52852], 00));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[52823], CH_ROTATION));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[52918], CH_ROTATION));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[52881], CH_ROTATION));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[52976], CH_ROTATION));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[52947], CH_ROTATION));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[52530], CH_ROTATION));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[52509], CH_ROTATION));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[52604], CH_ROTATION));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[52575], CH_ROTATION));
            // The wheel codes follow in the order FL, FR, RL, RR. FR has a single two-argument
            // entry, while the other three start with a three-argument entry.
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[52670], Language.languageItems[54312], CH_WHEEL_FL));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[52639], CH_WHEEL_FL));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[52734], CH_WHEEL_FR));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[52697], Language.languageItems[54312], CH_WHEEL_RL));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[52286], CH_WHEEL_RL));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[52249], Language.languageItems[54312], CH_WHEEL_RR));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[52350], CH_WHEEL_RR));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[52313], 00));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[52408], Language.languageItems[54312], CH_ENGINE_RUNTIME));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[52377], CH_ENGINE_RUNTIME));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[52472], Language.languageItems[54312], CH_DISTANCE1));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[52441], CH_DISTANCE1));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[52024], Language.languageItems[54312], CH_CUSTOM_PID));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[51993], CH_CUSTOM_PID));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[52088], Language.languageItems[54312], CH_CUSTOM_ANALOG));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[52057], CH_CUSTOM_ANALOG));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[52152], Language.languageItems[54312], CH_TURBO_RATIO));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[52121], CH_TURBO_RATIO));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[52216], Language.languageItems[54312], CH_TURBO_SPEED));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[52185], CH_TURBO_SPEED));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[51768], Language.languageItems[54312], CH_ECU_CAL));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[51737], CH_ECU_CAL));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[51832], Language.languageItems[54312], CH_TEMPERATURE));
            // From here the code is a bare number (22 to 25, then 32 and 36), and none of these
            // numbers is in the static table above. Each number is used for a pair of entries.
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[51803], Language.languageItems[54312], 22));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[51896], 22));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[51867], Language.languageItems[54312], 23));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[51960], 23));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[51931], Language.languageItems[54312], 24));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[51512], 24));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[51483], Language.languageItems[54312], 25));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[51576], 25));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[51547], Language.languageItems[54312], 00));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[51640], Language.languageItems[51611], 00));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[51695], 00));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[51662], 00));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[51241], Language.languageItems[54312], 32));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[51214], 32));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[51305], Language.languageItems[54312], 36));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[51278], 36));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[51369], 00));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[51349], Language.languageItems[51611], 00));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[51444], Language.languageItems[51415], 00));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[51397], Language.languageItems[51415], 00));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[50980], 00));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[50944], 00));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[51043], Language.languageItems[51010], 00));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[51118], 00));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[51081], 00));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[51176], 00));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[51147], Language.languageItems[54312], 00));
            // The final four entries pass 0 instead of 00, which is the same value. Three of them
            // use the three-argument form with different second texts.
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[50730], Language.languageItems[50709], 0));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[50793], Language.languageItems[51415], 0));
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[50760], Language.languageItems[50859], 0));
            // This is the last Settings entry. The number of entries and their order are fixed at
            // this point, before page building starts.
            Settings.Add(new Valralio_Device_Setting(Language.languageItems[50930], 0));

            // ************** ADD PAGES **********************************************************
            int pages_count = 0; //As page add, index will increase

            // Adds page 0, which has no settings of its own. pages_count is used as the position
            // in Pages_Selection of the page just added, so this code assumes Pages_Selection is
            // empty before this line. The third Display_Page argument is not a running index: it
            // is 151 here, 0 to 5 on the next pages, then values such as 15, 12, 9, 60, 51, 52,
            // 16, 201, 22, 50, 200, 40, 210 and 211.
            Pages_Selection.Add(new Display_Page(Language.languageItems[50909], false, 151, true, Language.languageItems[50889], false));
            // Each increment must come right after that page's settings and before the next Add.
            // If one is left out, the later Settings.Add calls go to the page before, and if one
            // is added twice, the cast indexes past the end of the list.
            pages_count++;

            // This page gets eight settings that mix the (name, text) and (name, int) forms. Its
            // first four settings are the same as the first four of the pages added further down
            // with third arguments 3 and 4.
            Pages_Selection.Add(new Display_Page(Language.languageItems[50887], false, 0, true, Language.languageItems[50887]));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[50494], Language.languageItems[50479]));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[50555], Language.languageItems[50531]));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[50512], 1));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[50498], 0));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[50614], 0));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[50579], Language.languageItems[50564]));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[50670], 0));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[50638], Language.languageItems[50564]));

            // Moves the index from 1 to 2 so the next block writes to the page it adds.
            pages_count++;

            // This page and the next one begin with the same two zero-valued settings and end with
            // the same two. The next page adds two settings in the middle that are set to 1.
            Pages_Selection.Add(new Display_Page(Language.languageItems[50227], false, 1, true, Language.languageItems[50217]));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[50210], 0));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[50212], 0));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[50185], 0));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[50303], 0));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[50285], 0));
            // pages_count becomes 3.
            pages_count++;

            Pages_Selection.Add(new Display_Page(Language.languageItems[50262], false, 2, true, Language.languageItems[50242]));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[50210], 0));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[50212], 0));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[50245], 1));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[50356], 1));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[50303], 0));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[50285], 0));
            pages_count++;

            // This page repeats the four opening settings of the page with third argument 0 and
            // then adds four zero-valued settings of its own.
            Pages_Selection.Add(new Display_Page(Language.languageItems[50341], false, 3, true, Language.languageItems[50321]));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[50494], Language.languageItems[50479]));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[50555], Language.languageItems[50531]));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[50512], 1));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[50498], 0));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[50312], 0));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[50425], 0));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[50414], 0));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[50399], 0));
            pages_count++;

            // This page repeats the four opening settings again and ends with the same two
            // settings that close the pages with third arguments 1 and 2.
            Pages_Selection.Add(new Display_Page(Language.languageItems[50380], false, 4, true, Language.languageItems[49982]));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[50494], Language.languageItems[50479]));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[50555], Language.languageItems[50531]));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[50512], 1));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[50498], 0));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[50303], 0));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[50285], 0));
            pages_count++;
            // This page has four settings. The middle two (50512 = 1 and 50498 = 0) are ones also
            // used on earlier pages.
            Pages_Selection.Add(new Display_Page(Language.languageItems[49969], false, 5, true, Language.languageItems[49967]));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[49952], 0));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[50512], 1));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[50498], 0));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[49943], 0));
            pages_count++;
            // All nine settings on this page start at 0. The page name is passed both as the first
            // argument and as the fifth.
            Pages_Selection.Add(new Display_Page(Language.languageItems[50040], false, 15, true, Language.languageItems[50040]));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[50032], 0));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[50023], 0));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[49994], 0));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[50105], 0));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[50082], 0));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[50071], 0));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[50168], 0));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[50156], 0));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[50128], 0));
            pages_count++;
            // All 18 settings on this page start at 1.
            Pages_Selection.Add(new Display_Page(Language.languageItems[50116], false, 12, true, Language.languageItems[50116]));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[49726], 1));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[49710], 1));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[49694], 1));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[49678], 1));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[49790], 1));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[49774], 1));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[49758], 1));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[49740], 1));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[49842], 1));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[49824], 1));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[49814], 1));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[49796], 1));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[49898], 1));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[49883], 1));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[49864], 1));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[49465], 1));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[49454], 1));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[49439], 1));
            pages_count++;
            // The 18 settings on this page follow the pattern 1, 1, 0 six times over, so every
            // third one starts at 0.
            Pages_Selection.Add(new Display_Page(Language.languageItems[49420], false, 9, true, Language.languageItems[49514]));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[49518], 1));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[49502], 1));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[49481], 0));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[49478], 1));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[49590], 1));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[49569], 0));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[49566], 1));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[49550], 1));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[49657], 0));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[49654], 1));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[49638], 1));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[49617], 0));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[49614], 1));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[49214], 1));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[49193], 0));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[49190], 1));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[49174], 1));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[49153], 0));
            pages_count++;
            // This page sets the second constructor argument to true and adds no settings. The
            // index is increased straight away.
            Pages_Selection.Add(new Display_Page(Language.languageItems[49278], true, 60, true, Language.languageItems[49240]));
            pages_count++;
            // The settings open with four zero-valued entries and then six pairs, each made of a
            // value of 1 followed by a choice list of SDM300500_Icons_Names. Two more settings of
            // 1 close the list. The fourth constructor argument is false here, while every page
            // before this one passes true.
            Pages_Selection.Add(new Display_Page(Language.languageItems[49234], true, 51, false, Language.languageItems[49234]));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[49237], 0));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[50498], 0));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[50303], 0));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[50285], 0));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[49338], 1));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[49320], Valralio_Config.SDM300500_Icons_Names));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[49298], 1));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[49402], Valralio_Config.SDM300500_Icons_Names));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[49398], 1));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[49376], Valralio_Config.SDM300500_Icons_Names));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[49372], 1));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[49358], Valralio_Config.SDM300500_Icons_Names));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[81722], 1));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[81716], Valralio_Config.SDM300500_Icons_Names));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[81696], 1));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[81682], Valralio_Config.SDM300500_Icons_Names));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[81669], 1));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[81762], 1));

            pages_count++;
            // This page holds six groups of three settings: two settings of 1 followed by a choice
            // list of ButtonCANTX_MSG_Names. DEVICE_max_can_tx_messages is set to 16 below.
            Pages_Selection.Add(new Display_Page(Language.languageItems[81745], false, 52, true, Language.languageItems[81733]));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[81841], 1));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[81820], 1));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[81914], Valralio_Config.ButtonCANTX_MSG_Names));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[81897], 1));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[81876], 1));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[81458], Valralio_Config.ButtonCANTX_MSG_Names));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[81441], 1));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[81420], 1));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[81514], Valralio_Config.ButtonCANTX_MSG_Names));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[81497], 1));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[81476], 1));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[81570], Valralio_Config.ButtonCANTX_MSG_Names));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[81553], 1));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[81660], 1));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[81626], Valralio_Config.ButtonCANTX_MSG_Names));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[81609], 1));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[81204], 1));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[81170], Valralio_Config.ButtonCANTX_MSG_Names));
            pages_count++;
            // Three pages are added back to back with no settings, so only the increments separate
            // them.
            Pages_Selection.Add(new Display_Page(Language.languageItems[81153], true, 16, false, Language.languageItems[81153]));
            pages_count++;
            Pages_Selection.Add(new Display_Page(Language.languageItems[81276], true, 201, false, Language.languageItems[81262]));
            pages_count++;
            Pages_Selection.Add(new Display_Page(Language.languageItems[81255], true, 22, false, Language.languageItems[81239]));
            pages_count++;
            // This page repeats a group of three settings: a (name, text) entry, a zero-valued
            // entry, and a second (name, text) entry that reuses text 81285. The group appears
            // three times and is followed by an extra (name, text) entry, then three zero-valued
            // entries.
            Pages_Selection.Add(new Display_Page(Language.languageItems[81225], true, 50, false, Language.languageItems[81221]));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[81329], Language.languageItems[81327]));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[81319], 0));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[81300], Language.languageItems[81285]));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[81401], Language.languageItems[81387]));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[81361], 0));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[81345], Language.languageItems[81285]));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[80945], Language.languageItems[81387]));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[80930], 0));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[80912], Language.languageItems[81285]));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[80902], Language.languageItems[81387]));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[81009], 0));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[80996], 0));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[80970], 0));
            pages_count++;
            Pages_Selection.Add(new Display_Page(Language.languageItems[81086], true, 200, false, Language.languageItems[81086]));
            pages_count++;
            Pages_Selection.Add(new Display_Page(Language.languageItems[81076], true, 40, false, Language.languageItems[81059]));
            pages_count++;
            // This constructor passes a sixth argument of true, like the next page, and the first
            // page passes false. The page then gets one (name, text) setting followed by 16
            // settings of 1.
            Pages_Selection.Add(new Display_Page(Language.languageItems[81054], true, 210, false, Language.languageItems[81028], true));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[81136], Language.languageItems[81126]));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[80700], 1));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[80685], 1));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[80658], 1));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[80643], 1));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[80752], 1));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[80737], 1));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[80726], 1));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[80711], 1));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[80820], 1));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[80805], 1));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[80779], 1));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[80889], 1));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[80879], 1));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[80861], 1));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[80835], 1));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[80433], 1));
            pages_count++;
            // The page starts with the same (name, text) setting as the page before it and then 12
            // settings that use the four-argument form, each with the value 2 and its own text.
            Pages_Selection.Add(new Display_Page(Language.languageItems[80423], true, 211, false, Language.languageItems[80384], true));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[81136], Language.languageItems[81126]));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[80503], 2, Language.languageItems[80480]));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[80467], 2, Language.languageItems[80460]));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[80575], 2, Language.languageItems[80552]));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[80539], 2, Language.languageItems[80532]));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[80519], 2, Language.languageItems[80624]));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[80611], 2, Language.languageItems[80604]));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[80591], 2, Language.languageItems[80184]));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[80171], 2, Language.languageItems[80164]));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[80151], 2, Language.languageItems[80128]));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[80243], 2, Language.languageItems[80237]));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[80220], 2, Language.languageItems[80206]));
            ((Display_Page)Pages_Selection[pages_count]).Settings.Add(new Display_Page_Setting(Language.languageItems[80313], 2, Language.languageItems[80299]));
            // This is the final increment, which leaves pages_count at 21, the number of pages
            // added here. DEVICE_max_pages_number is set to 24 below.
            pages_count++;

            // Only the first entry of Pages_Selection is placed in Display_Pages, wrapped in a new
            // Display_Page built from it. The other 20 pages stay in Pages_Selection only. This
            // line needs Pages_Selection to hold at least one page.
            this.Display_Pages.Add(new Display_Page((Display_Page)Pages_Selection[0]));
            // Runs after Display_Pages holds its first page, so the initialisation works on that
            // list as it stands now.
            Initialise_Display_Pages();

            // Sets the base address of each memory region. The gap between two bases is the room
            // left for the region at the lower address. For example, the gap from 0x0000 to
            // ADDR_PARAMETER_LIMITS is 0x0640 = 1600, so moving any base changes the space of the
            // region just below it.
            ADDR_SETTINGS = 0x0000;
            ADDR_PARAMETER_LIMITS = 0x0640;                  //1600
            ADDR_CHART_LABELS = 0x0840;                 //2112
            // ADDR_PAGES_LIST sits only 0x20 = 32 below ADDR_PAGES_CONFIG, while ADDR_PAGES_CONFIG
            // runs 0x02F0 = 752 up to ADDR_PAGES_TOTAL.
            ADDR_PAGES_LIST = 0x0C40;               //3136
            ADDR_PAGES_CONFIG = 0x0C60;             //3168
            ADDR_PAGES_TOTAL = 0x0F50;             //3920
            ADDR_REVIEW_DATASETS = 0x0F60;      //3936
            ADDR_REVIEW_GRAPH_FACTORS = 0x1200; //4608
            ADDR_ANALOGS = 0x1420;              //5152
            ADDR_DIGITALS = 0x1540;             //5440
            ADDR_AUX = 0x1590;                  //5520
            ADDR_PAGE_NAMES = 0x15F0;           //5616
            // The gap from 0x1730 to ADDR_CAN_SETUP at 0x3730 is 0x2000 = 8192, which comes to 32
            // for each of the 256 items that DEVICE_max_can_rx_items allows.
            ADDR_CAN_RX = 0x1730;               //5936
            ADDR_CAN_SETUP = 0x3730;            //14128
            // The gap up to ADDR_INTERNS is 0x0300 = 768, which comes to 48 for each of the 16
            // messages that DEVICE_max_can_tx_messages allows.
            ADDR_CAN_TX = 0x3770;               //14192
            ADDR_INTERNS = 0x3A70;              //14960
            // The gap up to ADDR_RS232_SETUP is 0x1000 = 4096, which comes to 32 for each of the
            // 128 items that DEVICE_max_rs232_rx_items allows.
            ADDR_CUSTOM_RS232 = 0x3D00;         //15616
            ADDR_RS232_SETUP = 0x4D00;          //19712
            ADDR_ECU_CAL_NAMES = 0x4D20;        //19744
            ADDR_NOTES = 0x4DE0;                //19936
            ADDR_CAN_RS232_MODES = 0x4FF0;      //20464
            // The assignments are not in address order here. ADDR_MATH_CHANNELS at 0x4E60 lies
            // between ADDR_NOTES (0x4DE0) and ADDR_CAN_RS232_MODES (0x4FF0), so the gaps have to
            // be worked out from the sorted addresses and not from the line order.
            ADDR_MATH_CHANNELS = 0x4E60;        //20064
            ADDR_FREQUENCY = 0x5000;            //20480
            ADDR_CUSTOM_COLORS = 0x5040;        //20544
            ADDR_PAGES_CUSTOM_CONFIG = 0x5070;  //20592
            // ADDR_FLAGS_CUSTOM at 0x5B70 is the highest base still below ADDR_SETTINGS_RANGE_END
            // (0x6000).
            ADDR_FLAGS_CUSTOM = 0x5B70;         //23408
            // ADDR_ALARMS_CUSTOM (0x8000) and the three accelerometer offset addresses (0x7fb0 to
            // 0x7fb2) lie above the 0x0000 to 0x6000 range set at the end of the constructor.
            ADDR_ALARMS_CUSTOM = 0x8000;        //32768
            // The three offsets take consecutive addresses one step apart, in the order
            // longitudinal, lateral, vertical, so each has room for a single byte before the next
            // begins.
            ADDR_ACCEL_OFFSET_LONG = 0x7fb0;
            ADDR_ACCEL_OFFSET_LAT = 0x7fb1;
            ADDR_ACCEL_OFFSET_VERT = 0x7fb2;

            // Capacity and feature values for this device follow. The Settings block above adds
            // 121 entries against the 200 given here.
            DEVICE_settings_number = 200;
            // The log buffer size of 126 differs from the empty index of 128 set on the next line.
            DEVICE_logbuffer_size = 126;
            DEVICE_logbuffer_empty_index = 128;
            // This is a static member of Data_Item, not of this instance, so every construction of
            // this class sets the value for all Data_Item users.
            Data_Item.Logbuffer_empty_position = 128;
            DEVICE_flagbuffer_size = 128;
            DEVICE_display_channel_limits = 128;
            DEVICE_display_gauge_labels = 128;
            DEVICE_log_graph_factors = 0;
            // The 24-page limit is larger than the 21 pages built into Pages_Selection above.
            DEVICE_max_pages_number = 24;
            // With 18 bytes per page configuration, 24 pages need 24 × 18 = 432, which fits in the
            // 752 between ADDR_PAGES_CONFIG and ADDR_PAGES_TOTAL.
            DEVICE_bytes_per_page_configuration = 18;
            DEVICE_bytes_per_page_setting = 1;
            // With 4 custom pages at 208 bytes each, set a few lines below, they need 4 × 208 =
            // 832. The gap from ADDR_PAGES_CUSTOM_CONFIG to ADDR_FLAGS_CUSTOM is 0x0B00 = 2816.
            DEVICE_max_custom_pages_number = 4;
            DEVICE_max_objects_in_custom_page = 24;
            DEVICE_realtime_layout_edit = true;
            DEVICE_bytes_per_custom_page = 208;
            DEVICE_review_datasets_number = 20;
            // This limit matches the CAN receive region worked out at ADDR_CAN_RX, which is 256
            // items of 32.
            DEVICE_max_can_rx_items = 256;
            DEVICE_max_can_tx_messages = 16;
            // This limit matches the RS232 receive region worked out at ADDR_CUSTOM_RS232, which
            // is 128 items of 32.
            DEVICE_max_rs232_rx_items = 128;
            DEVICE_display_type = 2;
            // The screen size is given as width 480 by height 272, using System.Drawing.Size.
            DEVICE_screen_size = new Size(480, 272);
            DEVICE_realtime_clock_available = true;
            DEVICE_stream_realtime_channels = true;
            DEVICE_receive_simulation_channels = true;
            DEVICE_Engine_Log = true;

            // Sets the address range to 0x0000 up to 0x6000 (24576). Of the bases above,
            // ADDR_ALARMS_CUSTOM and the three accelerometer offsets lie outside this range.
            ADDR_SETTINGS_RANGE_START = 0x0000;
            ADDR_SETTINGS_RANGE_END = 0x6000;
        }
    }
}
