/*
 * Builds the fixed configuration of one device model by filling the lists and fields it inherits
 * from Valralio_Config, all inside a single constructor. The steps run in a set order: device
 * identity, two blank notes, one CAN bus with its receive templates, two math channels, engine-log
 * items, internal channels, the settings list, the selectable display pages, and finally memory
 * addresses and device limits. Several steps read back what an earlier step added by list index,
 * so entries depend on their insertion order. Apart from two running index counters, nothing is
 * computed; values are literals, the static group fields, or other members.
 */
using System;
using System.Collections.Generic;
using Valralio.SDM_V1.Display_Pages;

namespace Valralio.SDM_V1
{
    /// <summary>
    /// Notes, CAN_Buses, MATH_Channels, ENG_LOG_Parameters, INT_Channels, Settings,
    /// Pages_Selection, Display_Pages and the ADDR_ and DEVICE_ members written below are not
    /// declared in this class, so they are inherited. This class only fills them in.
    /// </summary>
    public class SDM_100_Config : Valralio_Config
    {
        // Settings
        private static byte Settings_Group_1 = 1;
        /// <summary>
        /// Settings_Group_1 through Settings_Group_18 each hold the number in their own name and
        /// are passed as the last argument when settings are added. They are static and not
        /// readonly, so every instance shares them, and assigning one would change the group that
        /// every later constructor run passes. Many settings below pass 0 or raw numbers such as
        /// 22, 23, 24, 25, 32 and 36 in the same position instead of one of these fields.
        /// </summary>
        private static byte Settings_Group_2 = 2;
        private static byte Settings_Group_3 = 3;
        private static byte Settings_Group_4 = 4;
        private static byte Settings_Group_5 = 5;
        private static byte Settings_Group_6 = 6;
        private static byte Settings_Group_7 = 7;
        private static byte Settings_Group_8 = 8;
        private static byte Settings_Group_9 = 9;
        private static byte Settings_Group_10 = 10;
        private static byte Settings_Group_11 = 11;
        private static byte Settings_Group_12 = 12;
        private static byte Settings_Group_13 = 13;
        private static byte Settings_Group_14 = 14;
        private static byte Settings_Group_15 = 15;
        private static byte Settings_Group_16 = 16;
        private static byte Settings_Group_17 = 17;
        private static byte Settings_Group_18 = 18;

        /// <summary>
        /// All configuration happens here, with no parameters, so every instance ends up with the
        /// same lists built in the same order. Near the end the static
        /// Data_Item.Logbuffer_empty_position is also written, so constructing an instance changes
        /// state that is shared beyond this object.
        /// </summary>
        public SDM_100_Config()
        {
            // device_type and device_type_str are assigned before Add_uSDMVMU_Functions is called,
            // so both already hold these values when that call runs.
            device_type = VALRALIO_Device_Type.SDMVMU_100;
            device_type_str = "SDMvMU-100";
            Add_uSDMVMU_Functions();

            // C# fills a new char array with '\0', so both 64-element notes start empty. They are
            // added Note1 first, then Note2, and that order fixes their positions in Notes.
            char[] Note1 = new char[64];
            char[] Note2 = new char[64];

            Notes.Add(Note1);
            Notes.Add(Note2);

            /////////////////////////////
            //        CAN BUS 1        //
            /////////////////////////////
            Valralio.DataTypes_v1.CAN_Protocol CAN_Protocol1 = new Valralio.DataTypes_v1.CAN_Protocol();
            // The bus is numbered 1 through CAN_Port. Of the four hardware options set on it,
            // three are true and software-controlled termination is false. supports_obd is set on
            // the protocol object itself, not on its hardware.
            CAN_Protocol1.hardware.CAN_Port = 1;
            CAN_Protocol1.hardware.OPTION_11_or_29_bit_tx_mode = true;
            CAN_Protocol1.hardware.OPTION_MSG_Filter = true;
            CAN_Protocol1.hardware.OPTION_Decoding_Modes = true;
            CAN_Protocol1.hardware.OPTION_software_controlled_termination = false;
            CAN_Protocol1.supports_obd = true;
            // The bus is added before any template. The template lines that follow reach it as
            // CAN_Buses[0], cast back to CAN_Protocol, which targets this bus only while it is the
            // first entry in CAN_Buses. The 28 templates are appended in the order listed, so a
            // template's list position differs from its number: "User defined" with 255 sits at
            // index 1, and "Calculated Load (%)" with 8 sits at index 7. Numbers 2, 6 and 19 are
            // not used, and two names appear twice with different numbers (8 and 9, 13 and 14).
            CAN_Buses.Add(CAN_Protocol1);

            ((Valralio.DataTypes_v1.CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("Compatible with CAN signals", (ushort)0));
            ((Valralio.DataTypes_v1.CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("User defined", 255));
            ((Valralio.DataTypes_v1.CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("Air Mass Flowrate (g/s)", 1));
            ((Valralio.DataTypes_v1.CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("Brake Pedal Switch State", 3));
            ((Valralio.DataTypes_v1.CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("Brake Torque Request (%)", 4));
            ((Valralio.DataTypes_v1.CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("Brake Torque Received (%)", 5));
            ((Valralio.DataTypes_v1.CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("Brake Torque, Counter (No Unit", 7));
            ((Valralio.DataTypes_v1.CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("Calculated Load (%)", 8));
            ((Valralio.DataTypes_v1.CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("Calculated Load (%)", 9));
            ((Valralio.DataTypes_v1.CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("Effective Maximum Engine Torque", 10));
            ((Valralio.DataTypes_v1.CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("Engine Friction Torque (%)", 11));
            ((Valralio.DataTypes_v1.CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("ESC Over speed Information", 12));
            ((Valralio.DataTypes_v1.CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("Indicated Torque (%)", 13));
            ((Valralio.DataTypes_v1.CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("Indicated Torque (%)", 14));
            ((Valralio.DataTypes_v1.CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("Intake Manifold Absolute Boost Pressure", 15));
            ((Valralio.DataTypes_v1.CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("Intake Manifold Absolute Pressure", 16));
            ((Valralio.DataTypes_v1.CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("Intake Manifold Temperature", 17));
            ((Valralio.DataTypes_v1.CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("Friction Load (%)", 18));
            ((Valralio.DataTypes_v1.CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("ECU Coolant Temperature", 20));
            ((Valralio.DataTypes_v1.CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("ECU Fuel Rate", 21));
            ((Valralio.DataTypes_v1.CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("ECU Oil Pressure", 22));
            ((Valralio.DataTypes_v1.CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("ECU Oil Temperature", 23));
            ((Valralio.DataTypes_v1.CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("Engine Percent Torque", 24));
            ((Valralio.DataTypes_v1.CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("Engine Actual Torque", 25));
            ((Valralio.DataTypes_v1.CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("Turbocharger Boost Temperature", 26));
            ((Valralio.DataTypes_v1.CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("Turbocharger Compressor Inlet Pressure", 27));
            ((Valralio.DataTypes_v1.CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("Turbocharger Compressor Inlet Temperature", 28));
            ((Valralio.DataTypes_v1.CAN_Protocol)CAN_Buses[0]).protocol_templates.Add(new Valralio.DataTypes_v1.CAN_RX_Protocol_Template("Turbocharger Compressor Outlet Pressure", 29));

            // Two math channels with default construction are added, so MATH_Channels gains
            // positions 0 and 1 here. Their contents are whatever the MATH_Channel constructor
            // gives them.
            Valralio.DataTypes_v1.MATH_Channel math_channel0 = new Valralio.DataTypes_v1.MATH_Channel();
            MATH_Channels.Add(math_channel0);
            Valralio.DataTypes_v1.MATH_Channel math_channel1 = new Valralio.DataTypes_v1.MATH_Channel();
            MATH_Channels.Add(math_channel1);

            // Sixteen engine-log items follow, and the order of the Add calls gives log1 position
            // 0 through log16 position 15 in ENG_LOG_Parameters. All sixteen pass "g/hr" as the
            // third argument. Every name begins with a space, and that space is part of the string
            // passed.
            Engine_Log_Item log1 = new Engine_Log_Item(1, " Fuel Rate Drop", "g/hr");
            ENG_LOG_Parameters.Add(log1);
            Engine_Log_Item log2 = new Engine_Log_Item(1, " ECU Fuel Rate", "g/hr");
            ENG_LOG_Parameters.Add(log2);
            Engine_Log_Item log3 = new Engine_Log_Item(1, " Engine Fuel Rate", "g/hr");
            ENG_LOG_Parameters.Add(log3);

            // These five voltage entries keep 1 as the first argument, the same as the three fuel
            // entries before them, so log1 to log8 all share it.
            Engine_Log_Item log4 = new Engine_Log_Item(1, " Battery Voltage Drop", "g/hr");
            ENG_LOG_Parameters.Add(log4);
            Engine_Log_Item log5 = new Engine_Log_Item(1, " Battery Voltage", "g/hr");
            ENG_LOG_Parameters.Add(log5);
            Engine_Log_Item log6 = new Engine_Log_Item(1, " DC Bus Voltage", "g/hr");
            ENG_LOG_Parameters.Add(log6);
            Engine_Log_Item log7 = new Engine_Log_Item(1, " Shore Power Voltage", "g/hr");
            ENG_LOG_Parameters.Add(log7);
            Engine_Log_Item log8 = new Engine_Log_Item(1, " Ebox_V", "g/hr");
            ENG_LOG_Parameters.Add(log8);

            // From here the first argument changes from 1 to 3 and stays at 3 for the remaining
            // eight temperature and pressure items, log9 to log16.
            Engine_Log_Item log9 = new Engine_Log_Item(3, " ECU Coolant Temperature", "g/hr");
            ENG_LOG_Parameters.Add(log9);
            Engine_Log_Item log10 = new Engine_Log_Item(3, " ECU Manifold Temperature", "g/hr");
            ENG_LOG_Parameters.Add(log10);
            Engine_Log_Item log11 = new Engine_Log_Item(3, " Ambient Temperature", "g/hr");
            ENG_LOG_Parameters.Add(log11);

            Engine_Log_Item log12 = new Engine_Log_Item(3, " ECU Oil Pressure Drop", "g/hr");
            ENG_LOG_Parameters.Add(log12);
            Engine_Log_Item log13 = new Engine_Log_Item(3, " Engine Oil Pressure", "g/hr");
            ENG_LOG_Parameters.Add(log13);
            Engine_Log_Item log14 = new Engine_Log_Item(3, " NMEA Oil Pressure", "g/hr");
            ENG_LOG_Parameters.Add(log14);
            Engine_Log_Item log15 = new Engine_Log_Item(3, " Fuel Pressure", "g/hr");
            ENG_LOG_Parameters.Add(log15);
            Engine_Log_Item log16 = new Engine_Log_Item(3, " Turbo Pressure", "g/hr");
            ENG_LOG_Parameters.Add(log16);

            /////////////////////////////
            //      INTERN CHANNELS    //
            /////////////////////////////
            int int_idx = 0;

            // int_idx++ passes the current value and then increments, so the first three entries
            // receive 0, 1 and 2 and leave int_idx at 3. The entries with fixed numbers 17 to 20
            // do not touch the counter, so Engine_Oil_Temperature continues at 3 and
            // Parameter_Voltage gets 6, leaving int_idx at 7. List position and first argument
            // therefore differ: Engine_Oil_Temperature sits at position 7 but carries 3.
            INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(int_idx++, "RPM", "Engine Speed (RPM)", 0, 0, 0));
            // "RPM" and "Engine Speed" share the description "Engine Speed (RPM)" but differ in
            // the last three arguments (0, 0, 0 against 0, 119, 2).
            INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(int_idx++, "Engine Speed", "Engine Speed (RPM)", 0, 119, 2));
            INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(int_idx++, "Engine Percent Torque", "Engine Percent Torque (%)", 0, 119, 2));
            INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(17, "Engine Torque Mode", "Engine Torque Mode", 0, 128, 0));
            INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(18, "Engine Demand Percent Torque", "Driver's Demand Engine - Percent Torque (%)", 0, 128, 0));
            INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(19, "Battery_Voltage", "Battery_Voltage (V)", 0, 17, 1));
            INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(20, "Supply_Voltage", "Supply_Voltage (V)", 0, 17, 1));
            INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(int_idx++, "Engine_Oil_Temperature", "Engine_Oil_Temperature (°C)", 0, 118, 2));
            INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(int_idx++, "Boost_Temperature", "Boost_Temperature (°C)", 0, 128, 0));
            INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(int_idx++, "Present_Torque_mode", "Present_Torque_mode", 0, 48, 0));
            INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(int_idx++, "Parameter_Voltage", "Parameter_Voltage (mV)", 0, 48, 0));
            // These four lines repeat the arguments of the four fixed-number entries above
            // exactly. Numbers 17, 18, 19 and 20 therefore each occur twice, and INT_Channels ends
            // with 15 entries.
            INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(17, "Engine Torque Mode", "Engine Torque Mode", 0, 128, 0));
            INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(18, "Engine Demand Percent Torque", "Driver's Demand Engine - Percent Torque (%)", 0, 128, 0));
            INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(19, "Battery_Voltage", "Battery_Voltage (V)", 0, 17, 1));
            INT_Channels.Add(new Valralio.DataTypes_v1.INTERN_Channel(20, "Supply_Voltage", "Supply_Voltage (V)", 0, 17, 1));

            // Settings are appended in this order, 111 in all, from "Device Number" to "Analog 3
            // Point 1 Filter", and a setting's position in the list is its order here. Two
            // constructor forms are used: a name plus a group, or a name plus a second string plus
            // a group.
            Settings.Add(new Valralio_Device_Setting("Device Number", 0));
            Settings.Add(new Valralio_Device_Setting("Screen Contrast", Settings_Group_1));
            Settings.Add(new Valralio_Device_Setting("Temperature Units", Settings_Group_1));
            Settings.Add(new Valralio_Device_Setting("Pressure Units", Settings_Group_1));
            Settings.Add(new Valralio_Device_Setting("Baud Rate", Settings_Group_1));
            Settings.Add(new Valralio_Device_Setting("Transmission Mode", Settings_Group_1));
            Settings.Add(new Valralio_Device_Setting("Extended ID?", Settings_Group_1));
            Settings.Add(new Valralio_Device_Setting("Load FilterIDs/Mask", Settings_Group_1));
            // This entry and the "CAN2 Baud Rate" entry three lines below share the same first
            // string. They differ only in the second string, "CAN2_Baud_Rate" here and "CAN2 TX
            // Baud Rate" there.
            Settings.Add(new Valralio_Device_Setting("CAN2 Baud Rate", "CAN2_Baud_Rate", 0));
            Settings.Add(new Valralio_Device_Setting("CAN2 Rx Style", "CAN2 Rx Style", 0));
            Settings.Add(new Valralio_Device_Setting("CAN2 Rx Protocol Template", 0));
            Settings.Add(new Valralio_Device_Setting("CAN2 Baud Rate", "CAN2 TX Baud Rate", 0));
            Settings.Add(new Valralio_Device_Setting("CAN2 TX Function", "CAN2 TX Function", 0));
            Settings.Add(new Valralio_Device_Setting("CAN2 TX Transmit Mode", "CANTX_Mode_", 0));
            // Each of the four digital inputs gets the same pair of settings, display name then
            // invert, and all eight use group 0.
            Settings.Add(new Valralio_Device_Setting("Digital 1 Display Name", 0));
            Settings.Add(new Valralio_Device_Setting("Digital 1 Invert", 0));
            Settings.Add(new Valralio_Device_Setting("Digital 2 Display Name", 0));
            Settings.Add(new Valralio_Device_Setting("Digital 2 Invert", 0));
            Settings.Add(new Valralio_Device_Setting("Digital 3 Display Name", 0));
            Settings.Add(new Valralio_Device_Setting("Digital 3 Invert", 0));
            Settings.Add(new Valralio_Device_Setting("Digital 4 Display Name", 0));
            Settings.Add(new Valralio_Device_Setting("Digital 4 Invert", 0));
            // Analog 1 adds 35 settings, and its group numbers vary from entry to entry rather
            // than following one group for the whole input. For example, most entries use 0, "Over
            // Value" uses 11, "Caption" uses 1, the Over INT entries use 4, and the last four
            // Under INT entries step through 5, 5, 6 and 3.
            Settings.Add(new Valralio_Device_Setting("Analog 1 Display Name", 0));
            Settings.Add(new Valralio_Device_Setting("Analog 1 Measurement Type", 0));
            Settings.Add(new Valralio_Device_Setting("Analog 1 Alarm Mode", 0));
            Settings.Add(new Valralio_Device_Setting("Analog 1 Under Value", 0));
            Settings.Add(new Valralio_Device_Setting("Analog 1 Under Label", 0));
            Settings.Add(new Valralio_Device_Setting("Analog 1 Over Value", Settings_Group_11));
            Settings.Add(new Valralio_Device_Setting("Analog 1 Over Label", 0));
            Settings.Add(new Valralio_Device_Setting("Analog 1 Beep", 0));
            Settings.Add(new Valralio_Device_Setting("Analog 1 Caption", Settings_Group_1));
            Settings.Add(new Valralio_Device_Setting("Analog 1 Point 1 Voltage", Settings_Group_3));
            Settings.Add(new Valralio_Device_Setting("Analog 1 Point 1 Value Low", Settings_Group_2));
            Settings.Add(new Valralio_Device_Setting("Analog 1 Point 1 Value High", 0));
            Settings.Add(new Valralio_Device_Setting("Analog 1 Point 2 Voltage", 0));
            Settings.Add(new Valralio_Device_Setting("Analog 1 Point 2 Value Low", 0));
            Settings.Add(new Valralio_Device_Setting("Analog 1 Point 2 Value High", 0));
            // This is the first of many entries in the Analog 1, 2 and 3 blocks that pass "CAN2 TX
            // Baud Rate" as their second string, the same string given to the CAN2 TX baud setting
            // earlier.
            Settings.Add(new Valralio_Device_Setting("Analog 1 Screen Offset", "CAN2 TX Baud Rate", 0));
            Settings.Add(new Valralio_Device_Setting("Analog 1 User Offsets", 0));
            Settings.Add(new Valralio_Device_Setting("Analog 1 IIR", 0));
            Settings.Add(new Valralio_Device_Setting("Analog 1 Smooth Factor", "CAN2 TX Baud Rate", Settings_Group_3));
            Settings.Add(new Valralio_Device_Setting("Analog 1 Point 1 Filter", Settings_Group_3));
            Settings.Add(new Valralio_Device_Setting("Analog 1 Point 2 Filter", "CAN2 TX Baud Rate", Settings_Group_4));
            Settings.Add(new Valralio_Device_Setting("Analog 1 Over INT1", Settings_Group_4));
            Settings.Add(new Valralio_Device_Setting("Analog 1 Over INT2", Settings_Group_4));
            Settings.Add(new Valralio_Device_Setting("Analog 1 Over INT3", Settings_Group_4));
            Settings.Add(new Valralio_Device_Setting("Analog 1 Over INT4", Settings_Group_4));
            Settings.Add(new Valralio_Device_Setting("Analog 1 Over INT5", Settings_Group_4));
            Settings.Add(new Valralio_Device_Setting("Analog 1 Over INT6", Settings_Group_4));
            Settings.Add(new Valralio_Device_Setting("Analog 1 Over INT7", Settings_Group_4));
            Settings.Add(new Valralio_Device_Setting("Analog 1 Under INT1", Settings_Group_4));
            Settings.Add(new Valralio_Device_Setting("Analog 1 Under INT2", Settings_Group_4));
            Settings.Add(new Valralio_Device_Setting("Analog 1 Under INT3", Settings_Group_4));
            Settings.Add(new Valralio_Device_Setting("Analog 1 Under INT4", "CAN2 TX Baud Rate", Settings_Group_5));
            Settings.Add(new Valralio_Device_Setting("Analog 1 Under INT5", Settings_Group_5));
            Settings.Add(new Valralio_Device_Setting("Analog 1 Under INT6", "CAN2 TX Baud Rate", Settings_Group_6));
            Settings.Add(new Valralio_Device_Setting("Analog 1 Under INT7", Settings_Group_3));
            // Analog 2 has no Caption entry and adds 34 settings against Analog 1's 35. From
            // "Point 2 Voltage" on, the group rises from 7 to 18, mostly one step for every two
            // entries, with the three-argument form opening each pair. "Point 2 Value High" (8)
            // and "Point 1 Filter" (0) break that pattern.
            Settings.Add(new Valralio_Device_Setting("Analog 2 Display Name", Settings_Group_2));
            Settings.Add(new Valralio_Device_Setting("Analog 2 Measurement Type", 0));
            Settings.Add(new Valralio_Device_Setting("Analog 2 Alarm Mode", Settings_Group_6));
            Settings.Add(new Valralio_Device_Setting("Analog 2 Under Value", Settings_Group_6));
            Settings.Add(new Valralio_Device_Setting("Analog 2 Under Label", Settings_Group_6));
            Settings.Add(new Valralio_Device_Setting("Analog 2 Over Value", Settings_Group_6));
            Settings.Add(new Valralio_Device_Setting("Analog 2 Over Label", Settings_Group_6));
            Settings.Add(new Valralio_Device_Setting("Analog 2 Beep", Settings_Group_6));
            Settings.Add(new Valralio_Device_Setting("Analog 2 Point 1 Voltage", Settings_Group_6));
            Settings.Add(new Valralio_Device_Setting("Analog 2 Point 1 Value Low", Settings_Group_6));
            Settings.Add(new Valralio_Device_Setting("Analog 2 Point 1 Value High", Settings_Group_6));
            Settings.Add(new Valralio_Device_Setting("Analog 2 Point 2 Voltage", "CAN2 TX Baud Rate", Settings_Group_7));
            Settings.Add(new Valralio_Device_Setting("Analog 2 Point 2 Value Low", Settings_Group_7));
            Settings.Add(new Valralio_Device_Setting("Analog 2 Point 2 Value High", Settings_Group_8));
            Settings.Add(new Valralio_Device_Setting("Analog 2 Screen Offset", "CAN2 TX Baud Rate", Settings_Group_9));
            Settings.Add(new Valralio_Device_Setting("Analog 2 User Offsets", Settings_Group_9));
            Settings.Add(new Valralio_Device_Setting("Analog 2 IIR", "CAN2 TX Baud Rate", Settings_Group_10));
            Settings.Add(new Valralio_Device_Setting("Analog 2 Smooth Factor", Settings_Group_10));
            Settings.Add(new Valralio_Device_Setting("Analog 2 Point 1 Filter", 0));
            Settings.Add(new Valralio_Device_Setting("Analog 2 Point 2 Filter", "CAN2 TX Baud Rate", Settings_Group_11));
            Settings.Add(new Valralio_Device_Setting("Analog 2 Over INT1", Settings_Group_11));
            Settings.Add(new Valralio_Device_Setting("Analog 2 Over INT2", "CAN2 TX Baud Rate", Settings_Group_12));
            Settings.Add(new Valralio_Device_Setting("Analog 2 Over INT3", Settings_Group_12));
            Settings.Add(new Valralio_Device_Setting("Analog 2 Over INT4", "CAN2 TX Baud Rate", Settings_Group_13));
            Settings.Add(new Valralio_Device_Setting("Analog 2 Over INT5", Settings_Group_13));
            Settings.Add(new Valralio_Device_Setting("Analog 2 Over INT6", "CAN2 TX Baud Rate", Settings_Group_14));
            Settings.Add(new Valralio_Device_Setting("Analog 2 Over INT7", Settings_Group_14));
            Settings.Add(new Valralio_Device_Setting("Analog 2 Under INT1", "CAN2 TX Baud Rate", Settings_Group_15));
            Settings.Add(new Valralio_Device_Setting("Analog 2 Under INT2", Settings_Group_15));
            Settings.Add(new Valralio_Device_Setting("Analog 2 Under INT3", "CAN2 TX Baud Rate", Settings_Group_16));
            Settings.Add(new Valralio_Device_Setting("Analog 2 Under INT4", Settings_Group_16));
            Settings.Add(new Valralio_Device_Setting("Analog 2 Under INT5", "CAN2 TX Baud Rate", Settings_Group_17));
            Settings.Add(new Valralio_Device_Setting("Analog 2 Under INT6", Settings_Group_17));
            Settings.Add(new Valralio_Device_Setting("Analog 2 Under INT7", "CAN2 TX Baud Rate", Settings_Group_18));
            // Analog 3 uses raw group numbers instead of the static fields, pairing entries at 22,
            // 23, 24 and 25 and later at 32 and 36. It stops after 20 entries at "Analog 3 Point 1
            // Filter", without the Over and Under INT entries the first two inputs have.
            Settings.Add(new Valralio_Device_Setting("Analog 3 Display Name", "CAN2 TX Baud Rate", 22));
            Settings.Add(new Valralio_Device_Setting("Analog 3 Measurement Type", 22));
            Settings.Add(new Valralio_Device_Setting("Analog 3 Alarm Mode", "CAN2 TX Baud Rate", 23));
            Settings.Add(new Valralio_Device_Setting("Analog 3 Under Value", 23));
            Settings.Add(new Valralio_Device_Setting("Analog 3 Under Label", "CAN2 TX Baud Rate", 24));
            Settings.Add(new Valralio_Device_Setting("Analog 3 Over Value", 24));
            Settings.Add(new Valralio_Device_Setting("Analog 3 Over Label", "CAN2 TX Baud Rate", 25));
            Settings.Add(new Valralio_Device_Setting("Analog 3 Beep", 25));
            Settings.Add(new Valralio_Device_Setting("Analog 3 Caption", "CAN2 TX Baud Rate", 0));
            // The second string here repeats the setting's own name. The same happens for "Analog
            // 3 Smooth Factor", while "Analog 3 IIR" and "Analog 3 Point 1 Filter" reuse the names
            // of neighbouring settings.
            Settings.Add(new Valralio_Device_Setting("Analog 3 Point 1 Voltage", "Analog 3 Point 1 Voltage", 0));
            Settings.Add(new Valralio_Device_Setting("Analog 3 Point 1 Value Low", 0));
            Settings.Add(new Valralio_Device_Setting("Analog 3 Point 1 Value High", 0));
            Settings.Add(new Valralio_Device_Setting("Analog 3 Point 2 Voltage", "CAN2 TX Baud Rate", 32));
            Settings.Add(new Valralio_Device_Setting("Analog 3 Point 2 Value Low", 32));
            Settings.Add(new Valralio_Device_Setting("Analog 3 Point 2 Value High", "CAN2 TX Baud Rate", 36));
            Settings.Add(new Valralio_Device_Setting("Analog 3 Screen Offset", 36));
            Settings.Add(new Valralio_Device_Setting("Analog 3 User Offsets", 0));
            Settings.Add(new Valralio_Device_Setting("Analog 3 IIR", "Analog 3 Point 1 Voltage", 0));
            Settings.Add(new Valralio_Device_Setting("Analog 3 Smooth Factor", "Analog 3 Smooth Factor", 0));
            Settings.Add(new Valralio_Device_Setting("Analog 3 Point 1 Filter", "Analog 3 Smooth Factor", 0));
            // id tracks the index of the page most recently added to Pages_Selection. Each page's
            // settings are attached through Pages_Selection[id], and id is incremented only after
            // them. If an id++ were left out, the next page's settings would attach to the earlier
            // entry.
            int id = 0;
            // The third constructor argument is not the list index. Summary is at index 0 with 0,
            // but "Port Engine" sits at index 4 with 6, and "Log Plot v1.2" sits at index 8 with
            // 12. The settings lines always index by id, never by that argument.
            Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page("Summary", false, 0, true, "Boat Name"));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[id]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Device Number", 0));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[id]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Ebox_V", 0));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[id]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("ECU Oil Pressure", 0));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[id]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("ECU Coolant Temperature", 0));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[id]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("ECU Manifold Temperature", 0));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[id]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Ambient Temperature", 0));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[id]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Gear", 0));
            ((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[id]).Settings.Add(new Valralio.SDM_V1.Display_Pages.Display_Page_Setting("Throttle", 0));
            id++;
            // From here on, the short names Display_Page and Display_Page_Setting resolve through
            // the using directive for Valralio.SDM_V1.Display_Pages. They are the same types as
            // the fully qualified form used for Summary.
            Pages_Selection.Add(new Display_Page("Boat Name", false, 1, true, "Boat Name"));
            ((Display_Page)Pages_Selection[id]).Settings.Add(new Display_Page_Setting("Device Number", 0));
            ((Display_Page)Pages_Selection[id]).Settings.Add(new Display_Page_Setting("Ebox_V", 0));
            ((Display_Page)Pages_Selection[id]).Settings.Add(new Display_Page_Setting("ECU Oil Pressure", 0));
            ((Display_Page)Pages_Selection[id]).Settings.Add(new Display_Page_Setting("Throttle", 0));
            id++;
            Pages_Selection.Add(new Display_Page("GPS Graph", false, 2, true, "NMEA GPS Graph"));
            ((Display_Page)Pages_Selection[id]).Settings.Add(new Display_Page_Setting("Device Number", 0));
            ((Display_Page)Pages_Selection[id]).Settings.Add(new Display_Page_Setting("Throttle", 0));
            id++;
            // The fifth argument here is the same text as the later page named "Terminatel ver
            // v2.50d ", but without the trailing space that page's strings carry.
            Pages_Selection.Add(new Display_Page("Gauge", false, 3, true, "Terminatel ver v2.50d"));
            ((Display_Page)Pages_Selection[id]).Settings.Add(new Display_Page_Setting("Gauge Title", 0));
            id++;
            // The first setting on this page passes a string, "NMEA Oil Pressure", as its second
            // argument instead of a number. The "Gear v2.2" page uses the same string form twice.
            Pages_Selection.Add(new Display_Page("Port Engine", false, 6, true, "Port Engine Alarm List"));
            ((Display_Page)Pages_Selection[id]).Settings.Add(new Display_Page_Setting("ECU Oil Pressure", "NMEA Oil Pressure"));
            ((Display_Page)Pages_Selection[id]).Settings.Add(new Display_Page_Setting("Throttle", 0));
            id++;
            Pages_Selection.Add(new Display_Page("Stb Engine", false, 7, true, "Stbd Engine Alarm List"));
            ((Display_Page)Pages_Selection[id]).Settings.Add(new Display_Page_Setting("ECU Oil Pressure", 0));
            ((Display_Page)Pages_Selection[id]).Settings.Add(new Display_Page_Setting("Throttle", 0));
            id++;
            // Both settings on this page have the same name and the same value, so the page ends
            // with two identical entries.
            Pages_Selection.Add(new Display_Page("GPS GMAP Graph", false, 8, true, "GPS GMAP Graph"));
            ((Display_Page)Pages_Selection[id]).Settings.Add(new Display_Page_Setting("ECU Oil Pressure", 0));
            ((Display_Page)Pages_Selection[id]).Settings.Add(new Display_Page_Setting("ECU Oil Pressure", 0));
            id++;
            // This is the second page named "GPS Graph" with the fifth string "NMEA GPS Graph",
            // like the one at index 2. The two differ only in the third argument (9 against 2), so
            // the name alone does not pick out one page.
            Pages_Selection.Add(new Display_Page("GPS Graph", false, 9, true, "NMEA GPS Graph"));
            ((Display_Page)Pages_Selection[id]).Settings.Add(new Display_Page_Setting("Device Number", 0));
            ((Display_Page)Pages_Selection[id]).Settings.Add(new Display_Page_Setting("Throttle", 0));
            id++;
            // The three Log Plot pages are added in the order v1.2, v1.1, v1.3, at indexes 8, 9
            // and 10, with third arguments 12, 10 and 14. Each gets the same four settings.
            Pages_Selection.Add(new Display_Page("Log Plot v1.2", false, 12, true, "Port Eng 1 Hour Trending"));
            ((Display_Page)Pages_Selection[id]).Settings.Add(new Display_Page_Setting("Device Number", 0));
            ((Display_Page)Pages_Selection[id]).Settings.Add(new Display_Page_Setting("Ebox_V", 0));
            ((Display_Page)Pages_Selection[id]).Settings.Add(new Display_Page_Setting("ECU Oil Pressure", 0));
            ((Display_Page)Pages_Selection[id]).Settings.Add(new Display_Page_Setting("Throttle", 0));
            id++;
            Pages_Selection.Add(new Display_Page("Log Plot v1.1", false, 10, true, "Stbd Eng 1 Hour Trending"));
            ((Display_Page)Pages_Selection[id]).Settings.Add(new Display_Page_Setting("Device Number", 0));
            ((Display_Page)Pages_Selection[id]).Settings.Add(new Display_Page_Setting("Ebox_V", 0));
            ((Display_Page)Pages_Selection[id]).Settings.Add(new Display_Page_Setting("ECU Oil Pressure", 0));
            ((Display_Page)Pages_Selection[id]).Settings.Add(new Display_Page_Setting("Throttle", 0));
            id++;
            Pages_Selection.Add(new Display_Page("Log Plot v1.3", false, 14, true, "Hourly Crzing View"));
            ((Display_Page)Pages_Selection[id]).Settings.Add(new Display_Page_Setting("Device Number", 0));
            ((Display_Page)Pages_Selection[id]).Settings.Add(new Display_Page_Setting("Ebox_V", 0));
            ((Display_Page)Pages_Selection[id]).Settings.Add(new Display_Page_Setting("ECU Oil Pressure", 0));
            ((Display_Page)Pages_Selection[id]).Settings.Add(new Display_Page_Setting("Throttle", 0));
            id++;
            Pages_Selection.Add(new Display_Page("Bar Chart v2.1", false, 11, true, "Analogue Sensor Alarms"));
            ((Display_Page)Pages_Selection[id]).Settings.Add(new Display_Page_Setting("Ambient Temperature", 0));
            ((Display_Page)Pages_Selection[id]).Settings.Add(new Display_Page_Setting("Ebox_V", 0));
            ((Display_Page)Pages_Selection[id]).Settings.Add(new Display_Page_Setting("Throttle", 0));
            id++;
            Pages_Selection.Add(new Display_Page("Electrical Plot", false, 13, true, "Electric System Check"));
            ((Display_Page)Pages_Selection[id]).Settings.Add(new Display_Page_Setting("Gauge Title", 0));
            id++;
            Pages_Selection.Add(new Display_Page("Gear v2.2", false, 15, true, "Gears Trending"));
            ((Display_Page)Pages_Selection[id]).Settings.Add(new Display_Page_Setting("Device Number", 0));
            ((Display_Page)Pages_Selection[id]).Settings.Add(new Display_Page_Setting("Battery Voltage", "Battery Voltage"));
            ((Display_Page)Pages_Selection[id]).Settings.Add(new Display_Page_Setting("Test", 0));
            ((Display_Page)Pages_Selection[id]).Settings.Add(new Display_Page_Setting("Supply Voltage", "Battery Voltage"));
            id++;
            // From this page on, every page setting passes 1 as its second argument. The pages
            // before use 0, apart from the string forms.
            Pages_Selection.Add(new Display_Page("Language Test", false, 20, true, "Numbers Enable"));
            ((Display_Page)Pages_Selection[id]).Settings.Add(new Display_Page_Setting("Ambient Temperature", 1));
            ((Display_Page)Pages_Selection[id]).Settings.Add(new Display_Page_Setting("ECU Oil Pressure", 1));
            ((Display_Page)Pages_Selection[id]).Settings.Add(new Display_Page_Setting("Ebox_V", 1));
            ((Display_Page)Pages_Selection[id]).Settings.Add(new Display_Page_Setting("ECU Coolant Temperature", 1));
            ((Display_Page)Pages_Selection[id]).Settings.Add(new Display_Page_Setting("ECU Manifold Temperature", 1));
            ((Display_Page)Pages_Selection[id]).Settings.Add(new Display_Page_Setting("Battery Voltage", 1));
            ((Display_Page)Pages_Selection[id]).Settings.Add(new Display_Page_Setting("Supply Voltage", 1));
            ((Display_Page)Pages_Selection[id]).Settings.Add(new Display_Page_Setting("NMEA Oil Pressure", 1));
            id++;
            // At 16 settings, this is the largest page here. "Boost Pressure" is added twice, at
            // positions 10 and 14. Both the page name and its fifth string end with a space that
            // is part of the value.
            Pages_Selection.Add(new Display_Page("Terminatel ver v2.50d ", false, 21, true, "Terminatel ver v2.50d "));
            ((Display_Page)Pages_Selection[id]).Settings.Add(new Display_Page_Setting("Throttle", 1));
            ((Display_Page)Pages_Selection[id]).Settings.Add(new Display_Page_Setting("ECU Percent Torque", 1));
            ((Display_Page)Pages_Selection[id]).Settings.Add(new Display_Page_Setting("Engine Torque Mode", 1));
            ((Display_Page)Pages_Selection[id]).Settings.Add(new Display_Page_Setting("Engine Demand Percent Torque", 1));
            ((Display_Page)Pages_Selection[id]).Settings.Add(new Display_Page_Setting("Turbo Temp", 1));
            ((Display_Page)Pages_Selection[id]).Settings.Add(new Display_Page_Setting("Fuel Rate", 1));
            ((Display_Page)Pages_Selection[id]).Settings.Add(new Display_Page_Setting("ECU Actual Torque", 1));
            ((Display_Page)Pages_Selection[id]).Settings.Add(new Display_Page_Setting("Active Alarms", 1));
            ((Display_Page)Pages_Selection[id]).Settings.Add(new Display_Page_Setting("Overboost Temperature", 1));
            ((Display_Page)Pages_Selection[id]).Settings.Add(new Display_Page_Setting("Turbo Pressure", 1));
            ((Display_Page)Pages_Selection[id]).Settings.Add(new Display_Page_Setting("Boost Pressure", 1));
            ((Display_Page)Pages_Selection[id]).Settings.Add(new Display_Page_Setting("Fuel Pressure", 1));
            ((Display_Page)Pages_Selection[id]).Settings.Add(new Display_Page_Setting("Parameter Voltage", 1));
            ((Display_Page)Pages_Selection[id]).Settings.Add(new Display_Page_Setting("Present Torque Mode", 1));
            ((Display_Page)Pages_Selection[id]).Settings.Add(new Display_Page_Setting("Boost Pressure", 1));
            ((Display_Page)Pages_Selection[id]).Settings.Add(new Display_Page_Setting("Setting 16", 1));
            id++;
            // Only for this page does the third argument, 22, match the number in its name. Its
            // eight settings are named "Setting 1" to "Setting 8".
            Pages_Selection.Add(new Display_Page("Page 22", false, 22, true, "Page 22"));
            ((Display_Page)Pages_Selection[id]).Settings.Add(new Display_Page_Setting("Setting 1", 1));
            ((Display_Page)Pages_Selection[id]).Settings.Add(new Display_Page_Setting("Setting 2", 1));
            ((Display_Page)Pages_Selection[id]).Settings.Add(new Display_Page_Setting("Setting 3", 1));
            ((Display_Page)Pages_Selection[id]).Settings.Add(new Display_Page_Setting("Setting 4", 1));
            ((Display_Page)Pages_Selection[id]).Settings.Add(new Display_Page_Setting("Setting 5", 1));
            ((Display_Page)Pages_Selection[id]).Settings.Add(new Display_Page_Setting("Setting 6", 1));
            ((Display_Page)Pages_Selection[id]).Settings.Add(new Display_Page_Setting("Setting 7", 1));
            ((Display_Page)Pages_Selection[id]).Settings.Add(new Display_Page_Setting("Setting 8", 1));
            id++;
            // The last page reverses both boolean arguments, passing true then false, where every
            // other page passes false then true. It gets no settings. After the following id++, id
            // is 18, the number of pages in Pages_Selection.
            Pages_Selection.Add(new Valralio.SDM_V1.Display_Pages.Display_Page("Robin ", true, 200, false, "Robin "));
            id++;
            // Display_Pages, a list separate from Pages_Selection, receives one page constructed
            // from the Summary entry at Pages_Selection[0]. It is added before
            // Initialise_Display_Pages runs, so the list already holds it when that call is made.
            this.Display_Pages.Add(new Valralio.SDM_V1.Display_Pages.Display_Page((Valralio.SDM_V1.Display_Pages.Display_Page)Pages_Selection[0]));
            Initialise_Display_Pages();

            // The settings range spans 0x0000 to 0x35F0. The region starts below rise in order
            // inside it, and the gap between consecutive starts gives each region's room. For
            // example, ADDR_SETTINGS at 0x0000 and ADDR_PARAMETER_LIMITS at 0x04B0 leave 1200
            // bytes, which is 8 bytes for each of the 150 in DEVICE_settings_number.
            ADDR_SETTINGS_RANGE_START = 0x0000;
            ADDR_SETTINGS_RANGE_END = 0x35F0;
            ADDR_SETTINGS = 0x0000;
            ADDR_PARAMETER_LIMITS = 0x04B0;
            // CHART_LABELS at 0x05B0 to PAGES_LIST at 0x07B0 is 512 bytes, 8 for each of the 64 in
            // DEVICE_display_gauge_labels.
            ADDR_CHART_LABELS = 0x05B0;
            ADDR_PAGES_LIST = 0x07B0;
            // This address takes its value from the DEVICE_TYPE_PCA2000 member instead of a
            // literal. It therefore holds whatever that member contains when the constructor
            // reaches this line.
            ADDR_PAGES_CONFIG = DEVICE_TYPE_PCA2000;
            ADDR_PAGES_TOTAL = 0x08F0;
            ADDR_MATH_CHANNELS = 0x0900;
            // 0x8000 lies above ADDR_SETTINGS_RANGE_END (0x35F0). This address and the others
            // given 0x8000 (review graph factors, AUX, custom alarms and the three accel offsets)
            // therefore point outside the settings range. Review datasets also pair with
            // DEVICE_review_datasets_number = 0 below.
            ADDR_REVIEW_DATASETS = 0x8000;
            ADDR_REVIEW_GRAPH_FACTORS = 0x8000;
            ADDR_ANALOGS = 0x0AA0;
            ADDR_DIGITALS = 0x0CE0;
            ADDR_FREQUENCY = 0x0D20;
            ADDR_AUX = 0x8000;
            ADDR_PAGE_NAMES = 0x0DD0;
            // CAN_RX at 0x0EA0 to CAN_SETUP at 0x1EA0 is 0x1000 (4096) bytes, which is 32 for each
            // of the 128 in DEVICE_max_can_rx_items. CUSTOM_RS232 to RS232_SETUP spans the same
            // 4096 bytes against the 128 RS232 items.
            ADDR_CAN_RX = 0x0EA0;
            ADDR_CAN_SETUP = 0x1EA0;
            // CAN_SETUP has only 32 bytes before CAN_TX. CAN_TX at 0x1EC0 to INTERNS at 0x21C0
            // gives 768 bytes, 384 for each of the 2 in DEVICE_max_can_tx_messages.
            ADDR_CAN_TX = 0x1EC0;
            ADDR_INTERNS = 0x21C0;
            ADDR_CUSTOM_RS232 = 0x2440;
            ADDR_RS232_SETUP = 0x3440;
            ADDR_ECU_CAL_NAMES = 0x3460;
            // NOTES at 0x3520 to CAN_RS232_MODES at 0x35A0 is 128 bytes. That equals the two
            // 64-element note arrays counted at one byte per element.
            ADDR_NOTES = 0x3520;
            ADDR_CAN_RS232_MODES = 0x35A0;
            // This is the highest start inside the range. It leaves 0x40 (64) bytes up to
            // ADDR_SETTINGS_RANGE_END, which is 4 bytes for each of the 16 engine-log items.
            ADDR_ENG_LOG_PARAMETERS = 0x35B0;
            ADDR_ALARMS_CUSTOM = 0x8000;
            ADDR_ACCEL_OFFSET_LONG = 0x8000;
            ADDR_ACCEL_OFFSET_LAT = 0x8000;
            ADDR_ACCEL_OFFSET_VERT = 0x8000;

            // These engine-log values restart at 0x0000 and are named as offsets. Odometer, the
            // two trips and engine hours sit 4 bytes apart (0x0, 0x4, 0x8, 0xC), and engine hours
            // to date-time spans 16 bytes.
            ADDR_ENGINE_LOG_OFFSET_ODO = 0x0000;
            ADDR_ENGINE_LOG_OFFSET_TRIP1 = 0x0004;
            ADDR_ENGINE_LOG_OFFSET_TRIP2 = 0x0008;
            ADDR_ENGINE_LOG_OFFSET_ENGHOUR = 0x000C;
            ADDR_ENGINE_LOG_OFFSET_DATETIME = 0x001C;
            // ALARMS_LOG at 0x0020 to ALARMS_LOG_IDX at 0x0340 is 800 bytes, 8 per entry for the
            // 100 (0x0064) in DEVICE_alarms_log_cnt. ALARMS_ACCU at 0x0350 to MAXMIN at 0x03D0 is
            // 128 bytes, 4 per entry for the 32 (0x0020) in DEVICE_alarms_log_accu. Changing
            // either count without moving these offsets changes that per-entry room.
            ADDR_ENGINE_LOG_OFFSET_ALARMS_LOG = 0x0020;
            ADDR_ENGINE_LOG_OFFSET_ALARMS_LOG_IDX = 0x0340;
            ADDR_ENGINE_LOG_OFFSET_ALARMS_ACCU = 0x0350;
            DEVICE_alarms_log_cnt = 0x0064;
            DEVICE_alarms_log_accu = 0x0020;
            ADDR_ENGINE_LOG_OFFSET_MAXMIN = 0x03D0;
            ADDR_ENGINE_LOG_OFFSET_ACCU = 0x03E0;

            // DEVICE_settings_number is 150, while the constructor adds 111 entries to Settings.
            DEVICE_settings_number = 150;
            // The log buffer has 64 slots, 0 to 63, and the empty index set on the next line
            // equals that size, one past the last slot.
            DEVICE_logbuffer_size = 64;
            DEVICE_logbuffer_empty_index = 64;
            // Logbuffer_empty_position is static on Data_Item, so this writes the device value
            // into state shared by every Data_Item user. It must come after
            // DEVICE_logbuffer_empty_index is set, and any later assignment elsewhere replaces it
            // for all of them.
            Valralio.DataTypes_v1.Data_Item.Logbuffer_empty_position = DEVICE_logbuffer_empty_index;
            DEVICE_flagbuffer_size = 64;
            DEVICE_display_channel_limits = 0;
            DEVICE_display_gauge_labels = 64;
            DEVICE_log_graph_factors = 0;
            // With 16 pages at 18 bytes of configuration each, page configuration needs 288 bytes.
            // Pages_Selection above holds 18 entries, while this value caps pages at 16.
            DEVICE_max_pages_number = 16;
            DEVICE_bytes_per_page_configuration = 18;
            DEVICE_bytes_per_page_setting = 1;
            DEVICE_review_datasets_number = 0;
            // These counts are the item totals behind the per-item sizes worked out for the CAN
            // and RS232 address gaps above. Changing one alters those sizes unless the addresses
            // move as well.
            DEVICE_max_can_rx_items = 128;
            DEVICE_max_can_tx_messages = 2;
            DEVICE_max_rs232_rx_items = 128;
            DEVICE_display_type = 1;
            // System.Drawing.Size takes width then height, so the screen is 126 wide and 64 high.
            DEVICE_screen_size = new System.Drawing.Size(126, 64);
            DEVICE_realtime_clock_available = true;
            // The last four flags are all set to true for this device and finish the constructor,
            // so they are in place before any caller reads the finished configuration.
            DEVICE_Engine_Log = true;
            DEVICE_stream_realtime_channels = true;
            DEVICE_receive_simulation_channels = true;
        }
    }
}
