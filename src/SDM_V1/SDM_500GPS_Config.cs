/*
 * Builds the complete default configuration for one device model inside a single constructor. It
 * sets the device type, then fills the inherited lists: functions, notes, CAN and RS232 buses with
 * their receive templates, inputs, outputs, internal channels, flags, math channels, settings and
 * display pages. It ends by fixing the memory map addresses and capacity figures. Most steps
 * append to an inherited collection and then reach back into it by index and cast, so the order of
 * the Add calls ties later lines to the right bus or page. Running counters must advance in step
 * with the Adds they label.
 */
using System;
using System.Windows.Forms;
using Valralio.DataTypes_v1;
using Valralio.SDM_V1.Display_Pages;
using System.Drawing;
namespace Valralio.SDM_V1
{
    /// <summary>
    /// Derives from Valralio_Config and does all of its work in the constructor. Every member it
    /// assigns without declaring it here is inherited: device_type, the bus, input, channel, flag
    /// and page lists, and the ADDR_* and DEVICE_* values.
    /// </summary>
    public class SDM_500GPS_Config : Valralio_Config
    {
        /// <summary>
        /// zz holds 0 and the fields below hold 1 through 18 in sequence, from aaa = 1 up to aar =
        /// 18. Being static, one copy of each is shared by every instance of the class rather than
        /// held per object.
        /// </summary>
        static byte zz = 0;
        /// <summary>
        /// aaa to aar are passed as the numeric argument of many Valralio_Device_Setting entries
        /// further down. They are static and not readonly, so a value changed anywhere in the
        /// process alters what every later construction passes.
        /// </summary>
        static byte aaa = 1;
        static byte aab = 2;
        static byte aac = 3;
        static byte aad = 4;
        static byte aae = 5;
        static byte aaf = 6;
        static byte aag = 7;
        static byte aah = 8;
        static byte aai = 9;
        static byte aaj = 10;
        static byte aak = 11;
        static byte aal = 12;
        static byte aam = 13;
        static byte aan = 14;
        static byte aao = 15;
        static byte aap = 16;
        static byte aaq = 17;
        static byte aar = 18;
        /// <summary>
        /// A public static table of 48 labels, indices 0 to 47. Index 0 is "No Sensor", 1 to 30 are
        /// PSI ranges, 31 is "Measured Percent (%)" and 32 to 47 are Bar ranges. Labels repeat
        /// ("0-50 PSI" sits at indices 1, 11 and 17), so the text alone does not pick out one
        /// index. The array is shared process-wide and its elements can be reassigned.
        /// </summary>
        public static string[] functionnames = new string[] {
            "No Sensor",
            "0-50 PSI",
            "0-100 PSI",
            "0-150 PSI",
            "0-200 PSI",
            "0-250 PSI",
            "0-300 PSI",
            "0-350 PSI",
            "0-400 PSI",
            "0-15 PSI",
            "0-30 PSI",
            "0-50 PSI",
            "0-65 PSI",
            "0-75 PSI",
            "0-100 PSI",
            "0-150 PSI",
            "0-200 PSI",
            "0-50 PSI",
            "0-100 PSI",
            "0-150 PSI",
            "0-200 PSI",
            "0-250 PSI",
            "0-400 PSI",
            "0-500 PSI",
            "0-1000 PSI",
            "0-150 PSI",
            "0-200 PSI",
            "0-250 PSI",
            "0-160 PSI",
            "0-200 PSI",
            "0-250 PSI",
            "Measured Percent (%)",
            "0-1 Bar",
            "0-2 Bar",
            "0-3.4 Bar",
            "0-5.6 Bar",
            "0-6.8 Bar",
            "0-11 Bar",
            "0-13.8 Bar",
            "0-15.2 Bar",
            "0-1 Bar",
            "0-2 Bar",
            "0-3 Bar",
            "0-4.4 Bar",
            "0-5 Bar",
            "0-6.9 Bar",
            "0-10.3 Bar",
            "0-13.8 Bar"
        };








        /// <summary>
        /// Runs the whole setup in a fixed order. Later steps index into lists filled by earlier
        /// ones (CAN_Buses[0], RS232_Buses[0], Pages_Selection[int_page]), so statements cannot be
        /// moved past the Add calls they depend on. Settings.Clear further down also separates what
        /// earlier calls leave in Settings from what the device keeps.
        /// </summary>
        public SDM_500GPS_Config()
        {

            // Sets the numeric device type and its display string before anything else, so both
            // are already in place when the helper calls below run.
            device_type = DEVICE_TYPE_SDM500GPS; device_type_str = "SDM-500GPS";

            // This call runs before the Settings.Clear further down. Any entries it places in
            // Settings are discarded there, while whatever it adds to other lists stays.
            Add_SDM300500_Functions();




            // Adds two separate 64-element char buffers to Notes. Each new is a distinct array, so
            // writing into one note never touches the other.
            char[] test; test = new char[64]; Notes.Add(test);
            char[] test2; test2 = new char[64]; Notes.Add(test2);

            Add_CustomColors_Options(true);




            // The first bus added, so it becomes CAN_Buses[0]. The template lines below reach it
            // through that index and a cast. It is the only bus here with supports_obd set to
            // true. Like port 2, it enables 11/29-bit transmit mode, message filtering and
            // decoding modes, and leaves software-controlled termination off.
            CAN_Protocol CAN_OBD = new CAN_Protocol(); CAN_OBD.hardware.CAN_Port = 1; CAN_OBD.hardware.OPTION_11_or_29_bit_tx_mode = true; CAN_OBD.hardware.OPTION_MSG_Filter = true; CAN_OBD.hardware.OPTION_Decoding_Modes = true; CAN_OBD.hardware.OPTION_software_controlled_termination = false; CAN_OBD.supports_obd = true; CAN_Buses.Add(CAN_OBD);
            // The second bus, CAN_Buses[1], with the same hardware options as port 1 but
            // supports_obd left at its default. The template lists that follow are filled by
            // position, so swapping these two Add calls would swap their template sets. A
            // template's place in the list and its number are independent: on this bus the values
            // added in order are 0, 255 (0xFF), 2, 4, 5, 3, 1.
            CAN_Protocol CAN2 = new CAN_Protocol(); CAN2.hardware.CAN_Port = 2; CAN2.hardware.OPTION_11_or_29_bit_tx_mode = true; CAN2.hardware.OPTION_MSG_Filter = true; CAN2.hardware.OPTION_Decoding_Modes = true; CAN2.hardware.OPTION_software_controlled_termination = false; CAN_Buses.Add(CAN2);

            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("ECU Custom - CANA #0", 0));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("ECU Custom - Disabled", 0xFF));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("AiM Protocol", 1));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("Autronic SM4/SMKEY", 2)); 
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("Innovate LMx", 3)); 
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("Haltech ESP", 4)); 
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("Haltech E7/E8/E11", 5)); 
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("Motec M1 - M32C/(V2.01+) or PM100/M130/M150", 7));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("Motec PD160 Dash (CAN A10)", 8)); 
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("Motec PDM30", 9)); 
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("GME ECT/HPT/MDT #1", 10)); 
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("GME ECT/HPT/MDT #2", 11)); 
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("GME ECT/HPT/MDT #3", 12)); 
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("GME E888 #1", 13));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("GME E888 #2", 14));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("GME E888 #3", 15));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("GME E888 #4", 16));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("GME E888 #5", 17));
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("GMLAN - 11 bit address or 3 byte header (2E3/2E4/2E6/ETC)", 18)); 
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("GMLAN - Remapped 1st Gen LS2/3/7", 20)); 
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("GMLAN - Remapped VE/VF/VT (1/2)", 21)); 
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("GMLAN - Remapped VE/VF/VT (2/2)", 22)); 
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("GMLAN - Remapped L76 E85", 23)); 
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("GMLAN - Remapped LS1/LS6/LS4 (1/2)", 24)); 
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("GMLAN - Remapped LS1/LS6/LS4 (2/2)", 25)); 
            ((CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new CAN_RX_Protocol_Template("GMLAN - Remapped LS2/3/7 E85", 26)); 
            ((CAN_Protocol)CAN_Buses[1]).protocol_templates.Add(new CAN_RX_Protocol_Template("ECU Custom - CANA #0", 0)); 
            ((CAN_Protocol)CAN_Buses[1]).protocol_templates.Add(new CAN_RX_Protocol_Template("ECU Custom - Disabled", 0xFF)); 
            ((CAN_Protocol)CAN_Buses[1]).protocol_templates.Add(new CAN_RX_Protocol_Template("GME E888 #0 - Forge", 2)); 
            ((CAN_Protocol)CAN_Buses[1]).protocol_templates.Add(new CAN_RX_Protocol_Template("GME E888 #2 - Forge", 4)); 
            ((CAN_Protocol)CAN_Buses[1]).protocol_templates.Add(new CAN_RX_Protocol_Template("GME Emerald - Forge", 5)); 
            ((CAN_Protocol)CAN_Buses[1]).protocol_templates.Add(new CAN_RX_Protocol_Template("GME PCM 712 - Forge", 3)); 
            ((CAN_Protocol)CAN_Buses[1]).protocol_templates.Add(new CAN_RX_Protocol_Template("GME PCM 712/716 - Forge Iall", 1)); 

            // The only serial bus, so it is RS232_Buses[0] for the template lines that follow. As
            // on the CAN buses, each template pairs a label with a number, 0xFF (255) being the
            // disabled entry. The numbers run 0, 255, 2, 1, 7, 10, 6, 4, 5, 8, 9, 11, 3 in list
            // order, so position and number cannot be swapped for each other.
            RS232_Protocol RS232_EXT = new RS232_Protocol();
            // Port 1 is set on the hardware object before the bus is added, so the entry placed in
            // RS232_Buses already carries its port number.
            RS232_EXT.hardware.RS232_Port = 1;
            RS232_Buses.Add(RS232_EXT);
            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("ECU Custom - CANA #0", 0));
            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("ECU Custom - Disabled", 0xFF));
            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("Autronic SM4/SMKEY", 2));    
            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("ECUMaster EMU Blackv2.12+", 1));
            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("Haltech F4 Sport ECU", 7)); 
            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("Haltech E6X/PS1000", 10));
            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("Haltech E11 - GM LS (Type2)", 6)); 
            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("Haltech E7)", 4)); 
            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("Haltech E8/E9/E12/IC7", 5)); 
            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("GME SMU - MDT Dash", 8)); 
            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("GME SMU II - HPT Dash", 9)); 
            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("GME SMU III/SMU III B - ECT Dash", 11)); 
            ((RS232_Protocol)RS232_Buses[0]).protocol_templates.Add(new RS232_RX_Protocol_Template("GME SMU IV/IV B - E888", 3)); 



            // The pre-increment makes numbering start at 1. Pin 11 becomes analog input 1 and pin
            // 10 becomes input 2, so input_number follows the order of the Add calls, not pin
            // order. Both analog inputs report pull_up_available = 1.
            byte ANALOG_input_num = 0;
            ANALOG_Input AInputs11 = new ANALOG_Input(); AInputs11.pin = 11; AInputs11.input_number = ++ANALOG_input_num; AInputs11.pull_up_available = 1; AN_Inputs.Add(AInputs11);
            ANALOG_Input AInputs10 = new ANALOG_Input(); AInputs10.pin = 10; AInputs10.input_number = ++ANALOG_input_num; AInputs10.pull_up_available = 1; AN_Inputs.Add(AInputs10);

            // Digital inputs are numbered the same way, with pins 11, 10 and 13 becoming inputs 1,
            // 2 and 3. Only pin 13 reports pull_up_available = 0.
            byte DIGITAL_input_num = 0;
            DIGITAL_Input DInputs11 = new DIGITAL_Input(); DInputs11.pin = 11; DInputs11.input_number = ++DIGITAL_input_num; DInputs11.pull_up_available = 1; DI_Inputs.Add(DInputs11);
            DIGITAL_Input DInputs10 = new DIGITAL_Input(); DInputs10.pin = 10; DInputs10.input_number = ++DIGITAL_input_num; DInputs10.pull_up_available = 1; DI_Inputs.Add(DInputs10);
            // Pin 13 appears as a digital input here and again as a frequency input below, as pins
            // 11 and 10 also do across the analog and digital lists. Each input kind keeps its own
            // counter, so the same pin can carry a different number in each list.
            DIGITAL_Input DInputs13 = new DIGITAL_Input(); DInputs13.pin = 13; DInputs13.input_number = ++DIGITAL_input_num; DInputs13.pull_up_available = 0; DI_Inputs.Add(DInputs13);
           
            // Frequency inputs are numbered separately from 1, giving pin 11 input 1 and pin 13
            // input 2. Both have pull_up_option 0, but pull_up_enabled is 0 on pin 11 and 1 on pin
            // 13.
            byte FREQ_input_num = 0;
            // Only this input offers pulse division. pulse_division_values and
            // pulse_division_text_values pair up by index: index 0 is value 0 shown as "0 (1:1)",
            // and index 1 is value 1 shown as "1 (2:1)". Adding a division choice means extending
            // both arrays at the same position.
            FREQUENCY_Input FREQInputs11 = new FREQUENCY_Input(); FREQInputs11.pin = 11; FREQInputs11.input_number = ++FREQ_input_num; FREQInputs11.pull_up_option = 0; FREQInputs11.pull_up_enabled = 0; FREQInputs11.pulse_division_option = true; FREQInputs11.pulse_division_values = new byte[] { 0, 1 }; FREQInputs11.pulse_division_text_values = new string[] { "0 (1:1)", "1 (2:1)" }; FREQ_Inputs.Add(FREQInputs11);
            FREQUENCY_Input FREQInputs13 = new FREQUENCY_Input(); FREQInputs13.pin = 13; FREQInputs13.input_number = ++FREQ_input_num; FREQInputs13.pull_up_option = 0; FREQInputs13.pull_up_enabled = 1; FREQ_Inputs.Add(FREQInputs13);
            
            // AUX outputs are numbered 1 and 2 on pins 21 and 22, both with is_high_side false.
            // Here the number is assigned before the pin, which has no effect on the result.
            byte AUX_output_num = 0;
            AUX_Output AUXO1 = new AUX_Output(); AUXO1.output_number = ++AUX_output_num; AUXO1.pin = 21; AUXO1.is_high_side = false; AUX_Outputs.Add(AUXO1);
            AUX_Output AUXO2 = new AUX_Output(); AUXO2.output_number = ++AUX_output_num; AUXO2.pin = 22; AUXO2.is_high_side = false; AUX_Outputs.Add(AUXO2);                    
            
            // The counter gives internal channels their numbers through post-increment, so the
            // first channel receives 0. The counter advances only on lines that use it. Tracing
            // the list, it assigns 0 to 7, skips the two channels given fixed numbers, then
            // resumes at 8 and ends at 32.
            int int_chan_num = 0;
            INT_Channels.Add(new INTERN_Channel(int_chan_num++, "Barometric Pressure Sensor", "Barometric", 0, 24, 0));
            INT_Channels.Add(new INTERN_Channel(int_chan_num++, "Oxygen Sensor Temperature", "OX_TMP", 0, 0, 0));
            INT_Channels.Add(new INTERN_Channel(int_chan_num++, "Fuel Pressure Sensor", "Fuel_P", 0, 119, 2));
            INT_Channels.Add(new INTERN_Channel(int_chan_num++, "Oil Pressure Sensor", "Oil_P", 0,119,2));
            INT_Channels.Add(new INTERN_Channel(int_chan_num++, "Boost Pressure Sensor", "Boost_P", 0, 118, 2));
            INT_Channels.Add(new INTERN_Channel(int_chan_num++, "Coolant Temperature Sensor", "CoolantT", 0, 128, 0));
            INT_Channels.Add(new INTERN_Channel(int_chan_num++, "Intake Air Temperature Sensor", "IntakeT", 0, 48, 0));
            INT_Channels.Add(new INTERN_Channel(int_chan_num++, "Electronic Manifold Pressure", "EMAP", 0, 48, 0));
            // These two channels take the fixed numbers 33 and 34 and leave the counter at 8. They
            // sit just above the last counter-assigned number (32). A channel appended after the
            // list using the counter would therefore receive 33, the same number as this one.
            INT_Channels.Add(new INTERN_Channel(33, "Pressure Differential", "Delta P", 0, 46, 0));
            INT_Channels.Add(new INTERN_Channel(34, "Pressure Ratio", "P.Ratio", 0, 46, 0));
            // The counter resumes here, giving "Measured Percent" number 8, the value following
            // "Electronic Manifold Pressure" (7).
            INT_Channels.Add(new INTERN_Channel(int_chan_num++, "Measured Percent", "Meas%", 0, 0, 0));
            INT_Channels.Add(new INTERN_Channel(int_chan_num++, "RPM/PSI", "RPM/PSI", 0,29,1));
            INT_Channels.Add(new INTERN_Channel(int_chan_num++, "Speed (km/h)", "Spd(kmh)", 0, 19, 3));
            INT_Channels.Add(new INTERN_Channel(int_chan_num++, "Gear", "Gear", 0, 29, 1));
            INT_Channels.Add(new INTERN_Channel(int_chan_num++, "Peak Power", "Pk_pwr", 0, 0, 0));
            INT_Channels.Add(new INTERN_Channel(int_chan_num++, "Shift Speed (km/h)", "ShiftSpd", 0,29,4));
            // This overload, taking a leading bool set to true, is used only for "Vehicle Speed"
            // (number 14) and "Slip Speed" (number 15). Every other channel uses the six-argument
            // form.
            INT_Channels.Add(new INTERN_Channel(true,int_chan_num++, "Vehicle Speed (km/h)", "Veh_Spd", 0, 13, 0));
            INT_Channels.Add(new INTERN_Channel(true, int_chan_num++, "Slip Speed (km/h)", "SlipSpeed", 0, 13, 0));
            INT_Channels.Add(new INTERN_Channel(int_chan_num++, "Vehicle Acceleration", "Veh_Acc", 0, 13, 0));
            INT_Channels.Add(new INTERN_Channel(int_chan_num++, "Average Launch Slip Ratio", "Launch%", 0, 32,0));
            INT_Channels.Add(new INTERN_Channel(int_chan_num++, "Corrected Launch Slip Ratio", "L_C_Slip%", 0, 32, 0));
            INT_Channels.Add(new INTERN_Channel(int_chan_num++, "Average Throttled Slip Ratio", "WOT_Slip%", 0, 32, 0));
            INT_Channels.Add(new INTERN_Channel(int_chan_num++, "Measured Miles", "Measured_Miles", 0, 29, 1));
            // The current counter is passed and only then incremented in a separate statement,
            // which has the same effect as a post-increment. "Total Measured Miles" gets 21 and
            // the counter moves to 22. The same pattern appears on several lines below.
            INT_Channels.Add(new INTERN_Channel(int_chan_num, "Total Measured Miles", "Total_Miles", 0, 45, 0)); int_chan_num++;
            INT_Channels.Add(new INTERN_Channel(int_chan_num++, "Average Speed(km/h)", "AvSpd(kmh)", 0, 44, 0));
            INT_Channels.Add(new INTERN_Channel(int_chan_num, "Total_Metres", "Total_Metres", 0, 17, 0)); int_chan_num++;
            INT_Channels.Add(new INTERN_Channel(int_chan_num++, "Fuel Remaining(L)", "Fuel(L)", 0, 123, 2));
            INT_Channels.Add(new INTERN_Channel(int_chan_num, "Estimated Fuel Remaining(L)", "EstFuel(L)", 0, 123, 2));int_chan_num++;
            INT_Channels.Add(new INTERN_Channel(int_chan_num++, "Estimated Fuel Consumption Per Hour(L)", "Lph", 0, 22, 1));
            INT_Channels.Add(new INTERN_Channel(int_chan_num, "Estimated Fuel Consumption Per 100Km(L)", "L/100Km", 0, 0, 0));int_chan_num++;
            INT_Channels.Add(new INTERN_Channel(int_chan_num, "Estimated Fuel Consumption Per Mile(L)", "Lpm", 0, 100, 0));int_chan_num++;
            INT_Channels.Add(new INTERN_Channel(int_chan_num, "Estimated Fuel Consumption Per Gallon(L)", "Lpg", 0, 100, 0));int_chan_num++;
            INT_Channels.Add(new INTERN_Channel(int_chan_num++, "Estimated Mileage Per 100Mile(L)", "100MilagePerL", 0, 2, 1));
            INT_Channels.Add(new INTERN_Channel(int_chan_num, "Estimated Mileage Per Gallon(L)", "MilePerGallon", 0, 0, 0));int_chan_num++;
            // The last counter-assigned channel, receiving number 32. The counter ends at 33,
            // which is already held by the fixed-number "Pressure Differential" channel.
            INT_Channels.Add(new INTERN_Channel(int_chan_num, "Estimated Gallons Per km", "GalPerKM", 0,0,0));int_chan_num++;

            // INT_Flags is passed by ref, so the helper may assign a different list object to the
            // field as well as modify the existing one. Any reference to INT_Flags taken before
            // this call could therefore point to a different list afterwards.
            Add_SDM_builtin_ALARMSFLAGS(ref INT_Flags);

            // Creates eight default math channels as separate objects in MATH_Channels. The device
            // starts with slots 1 to 8 present but unconfigured, by whatever defaults the
            // MATH_Channel constructor applies.
            MATH_Channel MChan1 = new MATH_Channel(); MATH_Channels.Add(MChan1);
            MATH_Channel MChan2 = new MATH_Channel(); MATH_Channels.Add(MChan2);
            MATH_Channel MChan3 = new MATH_Channel(); MATH_Channels.Add(MChan3);
            MATH_Channel MChan4 = new MATH_Channel(); MATH_Channels.Add(MChan4);
            MATH_Channel MChan5 = new MATH_Channel(); MATH_Channels.Add(MChan5);
            MATH_Channel MChan6 = new MATH_Channel(); MATH_Channels.Add(MChan6);
            MATH_Channel MChan7 = new MATH_Channel(); MATH_Channels.Add(MChan7);
            MATH_Channel MChan8 = new MATH_Channel(); MATH_Channels.Add(MChan8);


            // Creates 16 custom flags, one for each bit of a 16-bit word. The loop runs x = 0 to
            // 15, so the masks are 1, 2, 4 and so on up to 32768.
            for (int x = 0; x < 16; x++)
            {
                // Math.Pow returns a double. Powers of two up to 2^15 = 32768 are exact in a
                // double and fit in UInt16 (maximum 65535), so the cast loses nothing. Raising the
                // loop bound to 17 would produce 2^16 = 65536, which does not fit.
                CUSTOM_Flag FlagC = new CUSTOM_Flag((UInt16)Math.Pow(2, x), Valralio.Domain.DTYPEV1.INTERN);
                FLAGS_Custom.Add(FlagC);
            }

            // Removes whatever Settings already holds, whether added by the base constructor or by
            // the helper calls above. The list then contains only the entries added below, in this
            // order.
            Settings.Clear();
            // Settings is filled positionally with 140 entries in all, so each entry's index is
            // fixed by its place here, and inserting one shifts every later index. Three overloads
            // are used: a name and a number, a name plus text plus a number, and, at the end, a
            // name and three numbers.
            Settings.Add(new Valralio_Device_Setting("LCD Flash On Time", 0));
            // aaa is 1. The byte fields from the top of the class supply this numeric argument for
            // many of the entries that follow.
            Settings.Add(new Valralio_Device_Setting("Min Boost To Launch PSI", aaa));
            Settings.Add(new Valralio_Device_Setting("Record Boot Mode", aaa));
            Settings.Add(new Valralio_Device_Setting("Data Screen Timeout", aaa));
            Settings.Add(new Valralio_Device_Setting("LCD Backlight Auto Off", aaa));
            Settings.Add(new Valralio_Device_Setting("Track/Dyno Module", aaa));
            Settings.Add(new Valralio_Device_Setting("GPS Backlight TX Indication", aaa));
            Settings.Add(new Valralio_Device_Setting("EGO Turn On Temperature Deg C", aaa));
            Settings.Add(new Valralio_Device_Setting("GPS Channel Priority", aaa));
            Settings.Add(new Valralio_Device_Setting("Throttle Pedal To Start", "Disabled", 0));
            Settings.Add(new Valralio_Device_Setting("Aim Transmit To", 0));
            Settings.Add(new Valralio_Device_Setting("Quick Pre-Stage", "Disabled", 0));
            Settings.Add(new Valralio_Device_Setting("Brake Light", "Disabled", 0));
            Settings.Add(new Valralio_Device_Setting("Startup Aid Engagement", "Disabled", 0));
            Settings.Add(new Valralio_Device_Setting("Launch Type", 0));
            Settings.Add(new Valralio_Device_Setting("Battery Alert Voltage", 0));
            Settings.Add(new Valralio_Device_Setting("Dimming Threshold", 0));
            Settings.Add(new Valralio_Device_Setting("Bluetooth Dashboard Send Frequency", 0));
            Settings.Add(new Valralio_Device_Setting("Bluetooth Dashboard Broadcast Mode", 0));
            Settings.Add(new Valralio_Device_Setting("GPS Default GHz Selection", 0));
            Settings.Add(new Valralio_Device_Setting("Track Selection", 0));
            Settings.Add(new Valralio_Device_Setting("Track Randomisation", 0));
            Settings.Add(new Valralio_Device_Setting("Slippage Control", 0));
            Settings.Add(new Valralio_Device_Setting("Tyre Pressure Unit", 0));
            Settings.Add(new Valralio_Device_Setting("Altitude Compensation", 0));
            Settings.Add(new Valralio_Device_Setting("Units Selection", 0));
            Settings.Add(new Valralio_Device_Setting("Fuel Tank #1 Capacity", 0));
            Settings.Add(new Valralio_Device_Setting("Fuel Tank #1 Start Value", 0));
            Settings.Add(new Valralio_Device_Setting("Fuel Tank #2 Capacity", 0));
            Settings.Add(new Valralio_Device_Setting("Fuel Tank #2 Start Value", 0));
            Settings.Add(new Valralio_Device_Setting("Fuel Tank #3 Capacity", "Option 1", 0));
            Settings.Add(new Valralio_Device_Setting("Fuel Tank #3 Start Value", "Option 2", 0));
            Settings.Add(new Valralio_Device_Setting("Fuel Tank #4 Capacity", 0));
            Settings.Add(new Valralio_Device_Setting("Fuel Tank #4 Start Value", 0));
            Settings.Add(new Valralio_Device_Setting("Fuel Tank #5 Capacity", 0));
            Settings.Add(new Valralio_Device_Setting("Fuel Tank #5 Start Value Fuel Volume", 0));
            Settings.Add(new Valralio_Device_Setting("Fuel Tank #5 Start Value Percent", "Disabled", 0));
            Settings.Add(new Valralio_Device_Setting("B3 Reserved (0x60)", 0));
            Settings.Add(new Valralio_Device_Setting("B3 Reserved (0x70)", 0));
            // The numeric argument moves to aac (3), then to aad (4) on the next line, and
            // continues through the fields below.
            Settings.Add(new Valralio_Device_Setting("Ethanol Content Source", "Disabled", aac));
            Settings.Add(new Valralio_Device_Setting("Ethanol Content Fixed Value Percent", aac));
            Settings.Add(new Valralio_Device_Setting("Ethanol Content Fixed Value Selection", "Disabled", aad));
            Settings.Add(new Valralio_Device_Setting("Ethanol Content Sensor Source", aad));
            Settings.Add(new Valralio_Device_Setting("Fuel Tank #1 Selection", aad));
            Settings.Add(new Valralio_Device_Setting("Fuel Tank #2 Selection", aad));
            Settings.Add(new Valralio_Device_Setting("Fuel Tank #3 Selection", aad));
            Settings.Add(new Valralio_Device_Setting("GM 1 Minimum Value", aad));
            Settings.Add(new Valralio_Device_Setting("GM 1 Maximum Value", aad));
            Settings.Add(new Valralio_Device_Setting("GM 2 Minimum Value", aad));
            Settings.Add(new Valralio_Device_Setting("GM 2 Maximum Value", aad));
            Settings.Add(new Valralio_Device_Setting("GM 3 Minimum Value", aad));
            Settings.Add(new Valralio_Device_Setting("GM 3 Maximum Value", aad));
            Settings.Add(new Valralio_Device_Setting("GM 4 Minimum Value", "Disabled", aae));
            Settings.Add(new Valralio_Device_Setting("GM 4 Minimum Value", aae));
            Settings.Add(new Valralio_Device_Setting("GM 5 Minimum Value, 5V Fuel Press", "Disabled", aaf));
            // After the aaf (6) of the line above, the numeric argument drops back to aac (3),
            // then aab (2), then 0. The values do not have to rise with position in the list.
            Settings.Add(new Valralio_Device_Setting("GM 5 (5V Fuel Press) Maximum Value", aac));
            Settings.Add(new Valralio_Device_Setting("GM 5 Mimimum Value, 4.8V Fuel Press", aab));
            Settings.Add(new Valralio_Device_Setting("GM 5 (4.8V Fuel Press) Maximum Value", 0));
            Settings.Add(new Valralio_Device_Setting("GM 5 Minimum Value, 5V Oil Press", aaf));
            Settings.Add(new Valralio_Device_Setting("GM 5 (5V Oil Press) Maximum Value", aaf));
            Settings.Add(new Valralio_Device_Setting("GM 5 Mimimum Value, 4.8V Oil Press", aaf));
            Settings.Add(new Valralio_Device_Setting("GM 5 (4.8V Oil Press) Maximum Value", aaf));
            Settings.Add(new Valralio_Device_Setting("Ford 1 Minimum Value Absolute Pressure", aaf));
            Settings.Add(new Valralio_Device_Setting("Ford 1 Maximum Value Absolute Pressure", aaf));
            Settings.Add(new Valralio_Device_Setting("Ford 1 Minimum Value Boost Pressure", aaf));
            Settings.Add(new Valralio_Device_Setting("Ford 1 Maximum Value Boost Pressure", aaf));
            Settings.Add(new Valralio_Device_Setting("Ford 2 Minimum Value Fuel & Oil Press", aaf));
            // aag (7) is first passed with "Disabled" text and reused on the next entry. The
            // following line moves to aah (8) without the text argument.
            Settings.Add(new Valralio_Device_Setting("Ford 2 Maximum Value Fuel & Oil Press", "Disabled", aag));
            Settings.Add(new Valralio_Device_Setting("Ford 2 Minimum Value Absolute Pressure", aag));
            Settings.Add(new Valralio_Device_Setting("Ford 2 Maximum Value Absolute Pressure", aah));
            Settings.Add(new Valralio_Device_Setting("Ford 2 Minimum Value Boost Pressure", "Disabled", aai));
            Settings.Add(new Valralio_Device_Setting("Ford 2 Maximum Value Boost Pressure", aai));
            Settings.Add(new Valralio_Device_Setting("BOSCH 1 Minimum Value", "Disabled", aaj));
            Settings.Add(new Valralio_Device_Setting("BOSCH 1 Maximum Value", aaj));
            Settings.Add(new Valralio_Device_Setting("BOSCH 2 Minimum Value Fuel Pressure", 0));
            // From here to the end of this group, each value from aak (11) to aaq (17) is passed
            // first with "Disabled" text and then by the entry that follows. aar (18) closes the
            // group and is used once.
            Settings.Add(new Valralio_Device_Setting("BOSCH 2 Maximum Value Fuel Pressure", "Disabled", aak));
            Settings.Add(new Valralio_Device_Setting("BOSCH 2 Minimum Value Oil Pressure", aak));
            Settings.Add(new Valralio_Device_Setting("BOSCH 2 Maximum Value Oil Pressure", "Disabled", aal));
            Settings.Add(new Valralio_Device_Setting("BOSCH 2 Minimum Value Absolute Pressure", aal));
            Settings.Add(new Valralio_Device_Setting("BOSCH 2 Maximum Value Absolute Pressure", "Disabled", aam));
            Settings.Add(new Valralio_Device_Setting("BOSCH 2 Minimum Value Boost Pressure", aam));
            Settings.Add(new Valralio_Device_Setting("BOSCH 2 Maximum Value Boost Pressure", "Disabled", aan));
            Settings.Add(new Valralio_Device_Setting("BOSCH 3 Minimum Value Fuel Pressure", aan));
            Settings.Add(new Valralio_Device_Setting("BOSCH 3 Maximum Value Fuel Pressure", "Disabled", aao));
            Settings.Add(new Valralio_Device_Setting("BOSCH 3 Minimum Value Oil Pressure", aao));
            Settings.Add(new Valralio_Device_Setting("BOSCH 3 Maximum Value Oil Pressure", "Disabled", aap));
            Settings.Add(new Valralio_Device_Setting("BOSCH 3 Minimum Value Absolute Pressure", aap));
            Settings.Add(new Valralio_Device_Setting("BOSCH 3 Maximum Value Absolute Pressure", "Disabled", aaq));
            Settings.Add(new Valralio_Device_Setting("BOSCH 3 Minimum Value Boost Pressure", aaq));
            Settings.Add(new Valralio_Device_Setting("BOSCH 3 Maximum Value Boost Pressure", "Disabled", aar));
            // Beyond the named byte fields, literal numbers carry on the same pairing. 22, 23, 24
            // and 25 each appear once with "Disabled" and once without, and the same holds for 32
            // and 36 further down.
            Settings.Add(new Valralio_Device_Setting("Setting 91", "Disabled", 22));
            Settings.Add(new Valralio_Device_Setting("Setting 92", 22));
            Settings.Add(new Valralio_Device_Setting("Setting 93", "Disabled", 23));
            Settings.Add(new Valralio_Device_Setting("Setting 94", 23));
            Settings.Add(new Valralio_Device_Setting("Setting 95", "Disabled", 24));
            Settings.Add(new Valralio_Device_Setting("Setting 96", 24));
            Settings.Add(new Valralio_Device_Setting("Setting 97", "Disabled", 25));
            Settings.Add(new Valralio_Device_Setting("Setting 98", 25));
            Settings.Add(new Valralio_Device_Setting("Setting 99", "Disabled", 0));
            Settings.Add(new Valralio_Device_Setting("Setting 100", "Option 3", 0));
            Settings.Add(new Valralio_Device_Setting("Setting 101", 0));
            Settings.Add(new Valralio_Device_Setting("Setting 102", 0));
            Settings.Add(new Valralio_Device_Setting("Setting 103", "Disabled", 32));
            Settings.Add(new Valralio_Device_Setting("Setting 104", 32));
            Settings.Add(new Valralio_Device_Setting("Setting 105", "Disabled", 36));
            Settings.Add(new Valralio_Device_Setting("Setting 106", 36));
            Settings.Add(new Valralio_Device_Setting("Setting 107", 0));
            Settings.Add(new Valralio_Device_Setting("Setting 108", "Option 3", 0));
            Settings.Add(new Valralio_Device_Setting("Setting 109", "Option 4", 0));
            Settings.Add(new Valralio_Device_Setting("Setting 110", "Option 4", 0));
            Settings.Add(new Valralio_Device_Setting("Setting 111", 0));
            Settings.Add(new Valralio_Device_Setting("Setting 112", 0));
            Settings.Add(new Valralio_Device_Setting("Setting 113", "Option 5", 0));
            Settings.Add(new Valralio_Device_Setting("Setting 114", 0));
            Settings.Add(new Valralio_Device_Setting("Setting 115", 0));
            Settings.Add(new Valralio_Device_Setting("Setting 116", 0));
            Settings.Add(new Valralio_Device_Setting("Setting 117", "Disabled", 0));
            Settings.Add(new Valralio_Device_Setting("Setting 118", "Option 6", 0));
            Settings.Add(new Valralio_Device_Setting("Setting 119", "Option 4", 0));
            Settings.Add(new Valralio_Device_Setting("Setting 120", "Option 7", 0));
            Settings.Add(new Valralio_Device_Setting("Setting 121", 0));
            Settings.Add(new Valralio_Device_Setting("Setting 122", 0));
            // aaa, aab and aac (1, 2, 3) appear again, followed by the literals 26 and 43. These
            // numbers are not kept unique across the list.
            Settings.Add(new Valralio_Device_Setting("Setting 123", aaa));
            Settings.Add(new Valralio_Device_Setting("Setting 124", aab));
            Settings.Add(new Valralio_Device_Setting("Setting 125", aac));
            Settings.Add(new Valralio_Device_Setting("Setting 126", 26));
            Settings.Add(new Valralio_Device_Setting("Setting 127", 43));
            Settings.Add(new Valralio_Device_Setting("Setting 128", "Option 8", 0));
            Settings.Add(new Valralio_Device_Setting("Setting 129", "Option 8", 0));
            Settings.Add(new Valralio_Device_Setting("Setting 130", "Option 8", 0));
            Settings.Add(new Valralio_Device_Setting("Setting 131", 0));
            Settings.Add(new Valralio_Device_Setting("Setting 132", 0));
            Settings.Add(new Valralio_Device_Setting("Setting 133", 0));
            Settings.Add(new Valralio_Device_Setting("Setting 134", "Option 9", 0));
            Settings.Add(new Valralio_Device_Setting("Setting 135", 0));
            Settings.Add(new Valralio_Device_Setting("Setting 136", 0));
            Settings.Add(new Valralio_Device_Setting("Setting 137", 0));
            // The last three entries use the overload taking three numbers: (0, 2, 2), (0, 2, 2)
            // and (0, 3, 3).
            Settings.Add(new Valralio_Device_Setting("Setting 138", 0, 2, 2));
            Settings.Add(new Valralio_Device_Setting("Setting 139", 0, 2, 2));
            Settings.Add(new Valralio_Device_Setting("Setting 140", 0, 3, 3));

            // int_page must equal the current count of Pages_Selection whenever a page's settings
            // are added. Each block adds one page, attaches settings through
            // Pages_Selection[int_page], then increments. A missed or extra increment would attach
            // every later block's settings to the wrong page. The final count is 23 pages, indices
            // 0 to 22.
            int int_page = 0;
            // Page index 0. It gets no settings here, and it is the entry used to seed
            // Display_Pages at the end of the constructor. The increment on the same line moves
            // int_page to 1 for the next page.
            Pages_Selection.Add(new Display_Page("Drag/Roll Racing", false, 151, true, "Analog: ECU#0-12, RevLimit%", false));int_page++;
            // Index 1, with eight settings attached in order. Setting names repeat within a page,
            // so entries are told apart by their position in Settings, not by name.
            Pages_Selection.Add(new Display_Page("Brakes Heat (Disc)", false, 0, true, "Brakes Heat (Disc)"));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Function LF", "Option 10"));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Function RF", "Option 11"));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Function LRD", 1));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Function RRD", 0));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Function RRD", 0));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Function LFP", "Option 12"));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Function RFP", 0));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Setting 8", "Option 12"));
            int_page++;

            // Index 2, with five settings. Across these first pages the second constructor
            // argument is false and the third argument is a distinct number for each page.
            Pages_Selection.Add(new Display_Page("Voltage", false, 1, true, "Voltage"));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Function Type", 0));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Voltage Limit", 0));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Flash Light On Limit", 0));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Display Button #1 Color", 0));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Display Gauge Color", 0));
            int_page++;

            // Index 3, with six settings. The numeric second argument of Display_Page_Setting
            // varies by entry (0 or 1 here).
            Pages_Selection.Add(new Display_Page("Analog", false, 2, true, "Analog"));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Function Type", 0));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Voltage Limit", 0));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Display Button #1 Color", 1));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Display Button #2 Color", 1));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Display Gauge Color", 0));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Display Gauge Color", 0));
            int_page++;

            // Index 4, with eight settings. The first two take text arguments and the rest take
            // numbers.
            Pages_Selection.Add(new Display_Page("Digital", false, 3, true, "Digital"));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Function Type", "Option 10"));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Function Pull Up", "Option 11"));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Display Button #1", 1));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Display Button #1 Color", 0));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Display Gauge Color High", 0));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Display Gauge Color Low", 0));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Setting 7", 0));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Setting 8", 0));

            int_page++;


            // Index 5, with six settings. The blank lines before it do not affect the index,
            // because only the int_page++ statements move it.
            Pages_Selection.Add(new Display_Page("Low Frequency", false, 4, true, "Frequency"));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Function Type", "Option 10"));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Function Pull Up", "Option 11"));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Display Button #1", 1));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Display Button #1 Color", 0));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Display Gauge Color", 0));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Display Gauge Color", 0));
            int_page++;

            // Index 6, with four settings.
            Pages_Selection.Add(new Display_Page("Page 5", false, 5, true, "Page 5"));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Setting 1", 0));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Display Button #1", 1));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Display Button #1 Color", 0));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Setting 4", 0));
            int_page++;

            // Index 7, with nine settings. Its third constructor argument is 15, showing that page
            // numbers are not in list order.
            Pages_Selection.Add(new Display_Page("DAQ3 OUTPUT", false, 15, true, "DAQ3 OUTPUT"));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Refresh Rate (Slow)", 0));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Refresh Rate (X 10)", 0));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Easily Distinguish Data Channel", 0));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Label On When Data Received", 0));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Clear Display On Timeout", 0));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Character Spacing", 0));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Row #1 Font Size", 0));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Row #2 Font Size", 0));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Row #3 Font Size", 0));
            int_page++;

            // Index 8, with 18 settings: three general entries, then type and address for the
            // first message followed by eight byte entries, then type and address for the second
            // message followed by three byte entries.
            Pages_Selection.Add(new Display_Page("CAN Bus Output", false, 12, true, "CAN Bus Output"));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Baud Rate", 1));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("11bit Address Mode", 1));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Transmit On", 1));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("MSG#1 Type", 1));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("MSG#1 Address", 1));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("MSG#1 Byte", 1));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("MSG#1 Byte", 1));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("MSG#1 Byte", 1));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("MSG#1 Byte", 1));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("MSG#1 Byte", 1));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("MSG#1 Byte", 1));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("MSG#1 Byte", 1));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("MSG#1 Byte", 1));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("MSG#2 Type", 1));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("MSG#2 Address", 1));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("MSG#2 Byte", 1));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("MSG#2 Byte", 1));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("MSG#2 Byte", 1));
            int_page++;

            // Index 9, with 18 settings, the same count as the CAN output page above. 18 is the
            // largest count of any page here and matches DEVICE_bytes_per_page_configuration set
            // at the end.
            Pages_Selection.Add(new Display_Page("ALARMS", false, 9, true, "Out Of Bound Criteria"));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Blink Display On Alert", 1));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Maximum Limit", 1));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Blink Display Button On Alert", 0));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Flash Screen On Alert", 1));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Max Alert Display Button #1 Color", 1));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Minimum Limit", 0));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Alert Type", 1));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Flash Screen Repeat", 1));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Beep Buzzer", 0));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Min Alert Display Button #1 Color", 1));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Max Alert Display Button #2 Color", 1));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Min Alert Display Button #2 Color", 0));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Max Alert Display Gauge Colour", 1));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Setting 14", 1));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Setting 15", 0));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Setting 16", 1));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Setting 17", 1));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Setting 18", 0));
            int_page++;

            // Index 10 is added with no settings and an empty text argument. The increment on the
            // next line is what moves int_page to 11, so that the following block attaches to the
            // next page rather than this one.
            Pages_Selection.Add(new Display_Page("FIXED", true, 60, true, ""));
                                                                                         // This increment belongs to the page added on the
                                                                                         // line above.
                                                                                         int_page++;
            // Index 11, with 18 settings. Its fourth constructor argument is false, unlike the
            // pages before it. Several entries take the SDM300500_Icons_Names member of
            // Valralio_Config in place of a number or text.
            Pages_Selection.Add(new Display_Page("Fixed Display", true, 51, false, "Fixed Display"));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Low Limit", 0));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Refresh Rate (Slow)", 0));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Refresh Rate (X10)", 0));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Easily Distinguish Data Channel", 0));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Setting 5", 1));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Information #1 Value Number Or Label", Valralio_Config.SDM300500_Icons_Names));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Fixed Display Color", 1));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Information #2 Value Number Or Label", Valralio_Config.SDM300500_Icons_Names));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Setting 9", 1));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Information #3 Value Number Or Label", Valralio_Config.SDM300500_Icons_Names));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Setting 11", 1));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Information #4 Value Number Or Label", Valralio_Config.SDM300500_Icons_Names));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Setting 13", 1));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Information #4 Value Number Or Label", Valralio_Config.SDM300500_Icons_Names));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Fixed Display Color", 1));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Setting 16", Valralio_Config.SDM300500_Icons_Names));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Setting 17", 1));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Setting 18", 1));
                                                                                              // This increment belongs to the Fixed Display block
                                                                                              // above and moves int_page to 12.
                                                                                              int_page++;
            // Index 12, with 18 settings in six groups of three: two numeric entries and a third
            // taking the ButtonCANTX_MSG_Names member. The first group is named (Enable, refresh
            // rate, bus select) and the other five have empty names, so position is the only way
            // to tell them apart.
            Pages_Selection.Add(new Display_Page("CAN RX To CAN TX", false, 52, true, "CAN RX MSG#"));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Enable", 1));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Refresh Rate (X10 MS)", 1));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("CAN ID #0 CAN Bus Select", Valralio.SDM_V1.Valralio_Config.ButtonCANTX_MSG_Names));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("", 1));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("", 1));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("", Valralio.SDM_V1.Valralio_Config.ButtonCANTX_MSG_Names));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("", 1));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("", 1));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("", Valralio.SDM_V1.Valralio_Config.ButtonCANTX_MSG_Names));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("", 1));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("", 1));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("", Valralio.SDM_V1.Valralio_Config.ButtonCANTX_MSG_Names));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("", 1));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("", 1));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("", Valralio.SDM_V1.Valralio_Config.ButtonCANTX_MSG_Names));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("", 1));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("", 1));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("", Valralio.SDM_V1.Valralio_Config.ButtonCANTX_MSG_Names));
            int_page++;

            // Indices 13 to 15 each receive only a page and an increment, with no settings. From
            // index 10 onward the second constructor argument is true for every page except index
            // 12.
            Pages_Selection.Add(new Display_Page("RPM", true, 16, false, "RPM"));
            int_page++;

            Pages_Selection.Add(new Display_Page("Gear", true, 201, false, "Transmission Slip"));
            int_page++;

            Pages_Selection.Add(new Display_Page("Intake Manifold Pressure", true, 22, false, "Intake Manifold Pressure"));
            int_page++;

            // Index 16, with 13 settings mixing text and numeric arguments.
            Pages_Selection.Add(new Display_Page("LAUNCH", true, 50, false, "LAUNCH"));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Low Limit", "Option 13"));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Flash LED On Limit", 0));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("[Min] Flash BKL On Limit", "Option 14"));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("[Max] Flash BKL On Limit", "Option 15"));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("[Min] Display Button #1 Color", 0));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("[Max] Display Button #1 Color", "Option 14"));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("[Min] Display Button #2 Color", "Option 15"));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("[Max] Display Button #2 Color", 0));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("[Min] Display Gauge Colour", "Option 14"));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("[Max] Display Gauge Colour", "Option 15"));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Setting 11", 0));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Setting 12", 0));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Setting 13", 0));
            int_page++;

            // Indices 17 to 20 are added without settings. Each must still be followed by its own
            // increment so that later blocks attach to the right page.
            Pages_Selection.Add(new Display_Page("FUEL SYSTEM", true, 200, false, "FUEL SYSTEM"));
            int_page++;

            Pages_Selection.Add(new Display_Page("FUEL PRESSURE", true, 40, false, "FUEL PRESSURE"));
            int_page++;

            Pages_Selection.Add(new Display_Page("OIL PRESSURE", true, 30, false, "OIL PRESSURE"));
            int_page++;

            Pages_Selection.Add(new Display_Page("ENGINE VOLTAGE", true, 21, false, "ENGINE VOLTAGE"));
            int_page++;

            // Index 21 uses the six-argument constructor with a trailing true and carries 17
            // settings.
            Pages_Selection.Add(new Display_Page("FUEL USAGE", true, 210, false, "#.#L", true));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Flash Button Animation", "Disabled"));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Single Number Display", 1));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Minimum Display Button Limit", 1));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Maximum (Higher Economy) Display Button Limit", 1));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Display Button #1 Color Minimum", 1));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Display Button #2 Color Minimum", 1));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Display Gauge Colour Minimum", 1));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Display Button #1 Color Maximum", 1));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Display Button #2 Color Maximum", 1));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Display Gauge Colour Maximum", 1));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Setting 11", 1));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Setting 12", 1));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Setting 13", 1));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Setting 14", 1));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Setting 15", 1));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Setting 16", 1));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Setting 17", 1));
            int_page++;

            // Index 22 also uses the trailing true. After its first entry, every setting uses the
            // overload taking a number (2) and a text value.
            Pages_Selection.Add(new Display_Page("Calculations", true, 211, false, "", true));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Flash Button Animation", "Disabled"));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Conditions Enabled To Calculate", 2, "Always_Enabled"));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Equation #1 = A", 2, "#"));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Equation #1 = A Operation", 2, "Add"));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Equation #1 = B", 2, "#"));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Equation #1 = B Operation", 2, "Add"));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Equation #2 = A", 2, "#"));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Equation #2 = A Operation", 2, "Add"));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Equation #2 = B", 2, "#"));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Equation #2 = B Operation", 2, "Add"));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Setting 11", 2, "Option 16"));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Setting 12", 2, "Option 17"));
            ((Display_Page)Pages_Selection[int_page]).Settings.Add(new Display_Page_Setting("Setting 13", 2, "Option 18"));

            // int_page ends at 23, equal to the number of pages in Pages_Selection.
            int_page++;

            // Builds a new Display_Page from catalogue entry 0 and appends it to Display_Pages.
            // Display_Pages therefore already holds that entry when Initialise_Display_Pages runs.
            Display_Pages.Add(new Display_Page((Display_Page)Pages_Selection[0]));
            // Runs only after both Pages_Selection and Display_Pages are filled.
            Initialise_Display_Pages();

            // The memory map starts here. Settings begin at address 0 and the next region starts
            // at 0x0640 (1600), so the settings region spans 1600 addresses.
            ADDR_SETTINGS = 0x0000;
            ADDR_PARAMETER_LIMITS = 0x0640;//1600
            ADDR_CHART_LABELS = 0x0840;//2112
            // The page list region runs from 0x0C40 to 0x0C60, which is 0x20 (32) addresses,
            // before the page configuration region begins.
            ADDR_PAGES_LIST = 0x0C40; //3136
            // The page configuration region runs from 0x0C60 to 0x0F50, a span of 0x2F0 (752)
            // addresses.
            ADDR_PAGES_CONFIG = 0x0C60; //3168
            ADDR_PAGES_TOTAL = 0x0F50; //3920
            ADDR_REVIEW_DATASETS = 0x0F60; //3936
            ADDR_REVIEW_GRAPH_FACTORS = 0x1200; //4608
            // The next three addresses are derived by chaining offsets: 0x1420 + 0x120 gives
            // 0x1540 for ADDR_DIGITALS, plus 0x50 gives 0x1590 for ADDR_AUX, plus 0x60 gives
            // 0x15F0 for ADDR_PAGE_NAMES. Moving ADDR_ANALOGS shifts all three.
            ADDR_ANALOGS = 0x1420;
            ADDR_DIGITALS = ADDR_ANALOGS + 0x120;
            ADDR_AUX = ADDR_DIGITALS + 0x50;
            ADDR_PAGE_NAMES = ADDR_AUX + 0x60;
            // The CAN receive region runs from 0x1730 to 0x3730, a span of 0x2000 (8192)
            // addresses.
            ADDR_CAN_RX = 0x1730;
            ADDR_CAN_SETUP = 0x3730;
            // Derived from the CAN setup address: 0x3730 + 0x40 = 0x3770.
            ADDR_CAN_TX = ADDR_CAN_SETUP + 0x40;
            ADDR_INTERNS = 0x3A70;
            // The custom serial region spans 0x3D00 to 0x4D00, which is 0x1000 (4096) addresses.
            ADDR_CUSTOM_RS232 = 0x3D00;
            ADDR_RS232_SETUP = 0x4D00;
            ADDR_ECU_CAL_NAMES = 0x4D20;
            ADDR_NOTES = 0x4DE0;
            ADDR_CAN_RS232_MODES = 0x4FF0;
            // Assignment order does not follow address order. ADDR_MATH_CHANNELS (0x4E60) lies
            // between ADDR_NOTES (0x4DE0) and ADDR_CAN_RS232_MODES (0x4FF0), even though it is
            // assigned after both.
            ADDR_MATH_CHANNELS = 0x4E60;
            ADDR_FREQUENCY = 0x5000;
            ADDR_CUSTOM_COLORS = 0x5040;
            ADDR_PAGES_CUSTOM_CONFIG = 0x5070;
            ADDR_FLAGS_CUSTOM = 0x5B70;
            // 0x5E70 is the highest address in this sequence and still below
            // ADDR_SETTINGS_RANGE_END (0x6000), set further down.
            ADDR_TRACK_DATA = 0x5E70;

            // 0x8000 lies above ADDR_SETTINGS_RANGE_END (0x6000), unlike the addresses before it.
            ADDR_ALARMS_CUSTOM = 0x8000;


            // Three consecutive addresses, 0x7FB0, 0x7FB1 and 0x7FB2, one for each offset. All sit
            // just below 0x8000 and above 0x6000.
            ADDR_ACCEL_OFFSET_LONG = 0x7FB0;
            ADDR_ACCEL_OFFSET_LAT = 0x7FB1;
            ADDR_ACCEL_OFFSET_VERT = 0x7FB2;

            // Data_Item.Logbuffer_empty_position is static on another type, so constructing this
            // object changes it for every user of Data_Item in the process. The most recently
            // constructed configuration determines its value. Here it is set to 128, the same
            // value as DEVICE_logbuffer_empty_index, while DEVICE_logbuffer_size is 126.
            DEVICE_settings_number = 200; DEVICE_logbuffer_size = 126; DEVICE_logbuffer_empty_index = 128; Valralio.DataTypes_v1.Data_Item.Logbuffer_empty_position = 128; DEVICE_flagbuffer_size = 128;
            // With 24 pages at 18 bytes each, page configurations total 24 × 18 = 432 bytes. The
            // catalogue built above holds 23 pages.
            DEVICE_display_channel_limits = 128; DEVICE_display_gauge_labels = 128; DEVICE_log_graph_factors = 128; DEVICE_max_pages_number = 24; DEVICE_bytes_per_page_configuration = 18;
            // Four custom pages at 208 bytes each come to 832 (0x340) bytes. Each custom page may
            // hold up to 24 objects.
            DEVICE_max_custom_pages_number = 4; DEVICE_max_objects_in_custom_page = 24; DEVICE_realtime_layout_edit = true; DEVICE_bytes_per_custom_page = 208; DEVICE_review_datasets_number = 20;
            // The screen size uses System.Drawing.Size at 480 × 272.
            DEVICE_max_can_rx_items = 256; DEVICE_max_can_tx_messages = 16; DEVICE_max_rs232_rx_items = 128; DEVICE_display_type = 2;DEVICE_screen_size = new Size(480, 272);
            // The chained assignment sets both DEVICE_Performance_Log and DEVICE_Engine_Log to
            // true.
            DEVICE_max_log_rate = 4; DEVICE_gps_laptiming_capable = true; DEVICE_realtime_clock_available = true; DEVICE_onscreen_log_review_capable = true; DEVICE_Engine_Log = DEVICE_Performance_Log = true;
            // Another chained assignment, setting both streaming and simulation reception to true.
            DEVICE_stream_realtime_channels = DEVICE_receive_simulation_channels = true;

            // The settings range covers 0x000000 to 0x6000 (24576). ADDR_TRACK_DATA falls inside
            // it, while the accelerometer offsets and ADDR_ALARMS_CUSTOM fall outside.
            ADDR_SETTINGS_RANGE_START = 0x000000; ADDR_SETTINGS_RANGE_END = 0x6000;
            // 0x8000000 is 134,217,728 in decimal.
            DEVICE_logging_memory_size = 0x8000000; DEVICE_logging_files_capacity = 200;
        }
    }
}
